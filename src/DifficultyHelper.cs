/// <summary>
/// Difficulty of a talk round; the values match MensProfileData.Difficulty (1 to 5).
/// </summary>
public static class DifficultyHelper
{
    public enum Level
    {
        Easy = 1,
        Normal = 2,
        Hard = 3,
        VeryHard = 4,
        Crazy = 5,
    }
}
