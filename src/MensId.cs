/// <summary>
/// The five suitors. The names are part of the save keys and the values index the profile list.
/// </summary>
public enum MensId
{
    Man1 = 0,
    Man2 = 1,
    Man3 = 2,
    Man4 = 3,
    Man5 = 4,
}
