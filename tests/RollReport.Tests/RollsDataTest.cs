/*
 * Tests the depot's roll data: fetching checks and rolls of a day and the next day through
 * `ControlUtil.access`, reducing them to one depot's approved rolls, cutting them to rounds that
 * start on the day, and saving and loading them again. Fetch tests build their input with
 * `Service` as a data file under a fresh login id. The filter and save tests build `RollData`
 * lines directly with the local `roll` helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorneVel.Api.Core;
using TorneVel.Api.V3;
using TorneVel.RollReport.Common;
using TorneVel.RollReport.Datas;
using Xunit;

namespace TorneVel.RollReport.Tests
{
    /// <summary>The fetch and the rules of the record lines that every job of the window rests on.</summary>
    public class RollsDataTest
    {
        /// <summary>
        /// Midnight of a fixed day; every timestamp below is an hour or day offset from it, so
        /// `AddHours(20)` stays on the day and `AddDays(1).AddHours(2)` falls on the next one.
        /// </summary>
        private static readonly DateTime day = new DateTime(2026, 12, 1);

        [Fact]
        public void AccessWithAWrongPasswordFailsAndSkipsTheAction()
        {
            // The data file of this fresh login id carries the password `Service.PASSWORD`, so
            // `"wrong"` cannot match it.
            var login_id = Service.write(Service.depot(1, "A営業所", false));
            var ran = false;

            // A failed access must both return false and leave the action uncalled, which `ran`
            // records.
            Assert.False(ControlUtil.access(new TorneVelApiBase[] { new list_base(login_id, "wrong") }, () => ran = true));
            Assert.False(ran);
        }

        [Fact]
        public void SetRollsKeepsApprovedRollsOfTheDepotInTimeOrderAndNullsDisabledChecks()
        {
            // Base 1 hides checks 4 and 5. Roll 3 is denied, roll 4 belongs to base 2, and roll 5
            // lies on the next day at 01:00. The others take the default status 20.
            var login_id = Service.write(Service.check(1, true, false),
                Service.roll(1, 1, "W1", day.AddHours(9), "出勤"),
                Service.roll(2, 1, "W2", day.AddHours(8), "出勤"),
                Service.roll(3, 1, "W3", day.AddHours(7), "出勤", RollData.STATUS_COMMTED_DENY),
                Service.roll(4, 2, "W4", day.AddHours(7), "出勤"),
                Service.roll(5, 1, "W1", day.AddDays(1).AddHours(1), "退勤"));
            var checks = new list_check(login_id, Service.PASSWORD);
            var rolls = new list_roll(login_id, Service.PASSWORD, day);
            var rolls_tommorrow = new list_roll(login_id, Service.PASSWORD, day.AddDays(1));
            // All three lists are fetched in one access, and it must succeed before `setRolls`
            // reads them.
            Assert.True(ControlUtil.access(new TorneVelApiBase[] { checks, rolls, rolls_tommorrow }));
            var roll_data = new RollsData();

            // Base id 1 chooses the depot whose rolls and check settings are kept.
            roll_data.setRolls(checks, rolls, rolls_tommorrow, 1);

            // Rolls 3 (denied) and 4 (base 2) are dropped. The rest are sorted by time: 2 at
            // 08:00, 1 at 09:00, then 5 at 01:00 of the next day.
            Assert.Equal(new[] { "2", "1", "5" }, roll_data.Rolls.Select(roll => roll.RollId));
            Assert.True(roll_data.Rolls[0].Check01);
            // The roll's `check_04` was written as false, yet it reads as null because base 1
            // marks check 4 as not used.
            Assert.Null(roll_data.Rolls[0].Check04);
        }

        /// <summary>
        /// Builds an approved line without a data file, for tests that call `RollsData` methods
        /// directly.
        /// </summary>
        private static RollData roll(int roll_id, string worker, DateTime time, string div)
        {
            return new RollData() { RollId = roll_id.ToString(), WorkerId = worker, TimeStamp = time, Div = div, Status = RollData.STATUS_COMMTED_APPROVAL };
        }

        [Fact]
        public void FilterRollsKeepsRoundsThatStartOnTheDay()
        {
            var roll_data = new RollsData()
            {
                Rolls = new List<RollData>() {
                    // 日付をまたぐ一巡は最初の日に
                    roll(1, "W1", day.AddHours(20), "出勤"),
                    roll(2, "W1", day.AddDays(1).AddHours(2), "退勤"),
                    // 出勤のない一巡は除く
                    roll(3, "W2", day.AddHours(12), "中間"),
                    roll(4, "W2", day.AddHours(17), "退勤"),
                    // 前の日に始まる一巡は除く
                    roll(5, "W3", day.AddDays(-1).AddHours(22), "出勤"),
                    roll(6, "W3", day.AddHours(3), "退勤"),
                    // 同じ人の二巡目
                    roll(7, "W1", day.AddDays(1).AddHours(8), "出勤")
                }
            };

            roll_data.filterRolls(day);

            // Only W1's first round survives, from its 20:00 start to 02:00 the next day. W2 lacks
            // a start, W3 began the day before, and W1's second round starts on the next day.
            Assert.Equal(new[] { "1", "2" }, roll_data.Rolls.Select(roll => roll.RollId));
        }

        [Fact]
        public void SavedDayIsLoadedAgain()
        {
            // No data file is written for this login, so the first load finds nothing saved.
            var login_id = Service.newLogin();
            // Loaded at 15:00 of the day; the later load at midnight still finds what is saved
            // here.
            var roll_data = RollsData.load(login_id, day.AddHours(15), "A営業所", 1);
            Assert.Empty(roll_data.Rolls);
            roll_data.Rolls.Add(roll(1, "W1", day.AddHours(8), "出勤"));

            roll_data.save("A営業所", 1);
            var loaded = RollsData.load(login_id, day, "A営業所", 1);

            Assert.Equal(login_id, loaded.LoginId);
            // The day comes back as midnight even though the save followed a load at 15:00.
            Assert.Equal(day, loaded.Date);
            Assert.Equal(new[] { "W1" }, loaded.Rolls.Select(roll => roll.WorkerId));
            Assert.Equal(day.AddHours(8), loaded.Rolls[0].TimeStamp);
        }
    }
}
