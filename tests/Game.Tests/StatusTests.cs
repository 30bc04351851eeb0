/*
 * Checks two pieces of shared game state: the experience curve in StatusManager and the object
 * store in PlayerPrefsUtils. Each test runs inside a TestGame, so the static status and stored
 * prefs start fresh and are removed afterwards.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StatusTests
    {
        [Fact]
        public void CalcExp_levels_up_across_the_step_bands()
        {
            using (new TestGame())
            {
                // SetInitLevel puts the player at level 1, where 100 experience is needed for the
                // next level.
                StatusManager.SetInitLevel();
                Assert.Equal(1, StatusManager.GetLevel());
                Assert.Equal(100, StatusManager.GetNextExp());

                // 250 clears level 1 (100) and level 2 (2*50), leaving 50 of level 3's 150.
                bool up = false;
                StatusManager.CalcExp(250, ref up);
                Assert.True(up);
                Assert.Equal(3, StatusManager.GetLevel());
                Assert.Equal(100, StatusManager.GetNextExp());

                // Exactly what is needed each time: the requirement is level times the band's step.
                var steps = new[] { (4, 50), (5, 50), (6, 80), (9, 80), (10, 100), (14, 100), (15, 120), (19, 120), (20, 150), (29, 150), (30, 200) };
                // Each pass feeds exactly the remaining requirement, so every call levels up once
                // and leaves nothing over. The tuples mark the first and last level of each band.
                // For example, level 6 switches the step to 80, so 6 × 80 = 480 is needed.
                foreach (var (level, step) in steps)
                {
                    while (StatusManager.GetLevel() < level)
                    {
                        up = false;
                        StatusManager.CalcExp(StatusManager.GetNextExp(), ref up);
                        Assert.True(up);
                    }
                    Assert.Equal(level * step, StatusManager.GetNextExp());
                }

                // Level 30 needs 30 × 200 = 6000. One point leaves 5999 and no level-up, so up
                // must stay false.
                up = false;
                StatusManager.CalcExp(1, ref up);
                Assert.False(up);
                Assert.Equal(30 * 200 - 1, StatusManager.GetNextExp());
            }
        }

        /// <summary>
        /// Mixes three kinds of field. The test expects the public field and the [SerializeField]
        /// private field to survive a save, and the plain private field to come back at its default
        /// of 0.
        /// </summary>
        [Serializable]
        public class Saved
        {
            public int count;
            [SerializeField] private string label;
            private int notSaved;
            public string Label { get { return label; } set { label = value; } }
            public int NotSaved { get { return notSaved; } set { notSaved = value; } }
        }

        [Fact]
        public void PlayerPrefsUtils_round_trips_public_and_serialized_fields()
        {
            using (new TestGame())
            {
                PlayerPrefsUtils.SetObject("saved", new Saved { count = 7, Label = "seven", NotSaved = 3 });
                PlayerPrefs.Reload();
                var back = PlayerPrefsUtils.GetObject<Saved>("saved");
                Assert.Equal(7, back.count);
                Assert.Equal("seven", back.Label);
                Assert.Equal(0, back.NotSaved);
            }
        }
    }
}
