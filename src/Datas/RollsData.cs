/*
 * Holds one user's approved rolls for one base and one day, persisted as XML at a path built from
 * login id, base name, base id and date. setRolls fills Rolls from API lists. filterRolls then
 * groups each worker's rolls into rows by Div and keeps only rows whose Div-0 roll falls on the
 * given day. load returns the stored record or an empty one, and save writes back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TorneVel.RollReport.Datas
{
    [Serializable]
    public class RollsData
    {
        /// <summary>
        /// Files sit in a Rolls folder, then a {base_name}_{base_id} folder, and are named Roll_
        /// plus the eight-digit yyyyMMdd day.
        /// </summary>
        private const string DIR = "Rolls";
        private const string FILE_NAME = "Roll_{0}.xml";

        public string LoginId { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// Weather of the first approved roll in list order, or "" when no such roll exists.
        /// </summary>
        public string WeatherS
        {
            get
            {
                var rolls = Rolls.Where(roll => roll.Status == RollData.STATUS_COMMTED_APPROVAL);
                if (rolls.Count() == 0)
                {
                    return "";
                }
                return rolls.Select(roll => roll.WeatherS).First();
            }
        }

        public List<RollData> Rolls { get; set; }


        /// <summary>
        /// Leaves LoginId null and Date at the default DateTime; Rolls still starts as an empty
        /// list.
        /// </summary>
        public RollsData() : this(null, new DateTime()) { }
        private RollsData(string login_id, DateTime date)
        {
            this.LoginId = login_id;
            // Only the day part is kept, so the file name and later day comparisons ignore the
            // time of day.
            this.Date = date.Date;
            this.Rolls = new List<RollData>();
        }


        public static RollsData load(string login_id, DateTime date, string base_name, int base_id)
        {
            // The invariant culture keeps the digits in the file name the same whatever the
            // current culture is.
            var fileName = string.Format(FILE_NAME, date.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            var ret = XmlPersistenceUtil.load<RollsData>(
                                 Common.FileUtil.combinePathUser(login_id, DIR, $"{base_name}_{base_id}", fileName));
            // When no stored record is loaded for that day, a fresh empty one carries the
            // requested login id and date.
            if (ret == null)
            {
                ret = new RollsData(login_id, date);
            }

            return ret;

        }

        public void save(string base_name, int base_id)
        {
            // Date comes from the object, so the same base_name and base_id as in load are needed
            // to write back to the file that was read.
            var fileName = string.Format(FILE_NAME,  Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            XmlPersistenceUtil.save<RollsData>(
                                     Common.FileUtil.combinePathUser(LoginId, DIR, $"{base_name}_{base_id}", fileName), this);


        }

        /// <summary>
        /// Tomorrow's rolls are merged in so later checks of a round that crosses midnight can join
        /// their first check in filterRolls. Only approved rolls of this base are kept, in time
        /// order.
        /// </summary>
        public void setRolls(Api.V3.list_check checks, Api.V3.list_roll rolls, Api.V3.list_roll rolls_tommorrow, int base_id)
        {
            this.Rolls = rolls.list.Concat(rolls_tommorrow.list)
                                   .Where(roll => roll.base_id == base_id)
                                   .Where(roll => roll.status == RollData.STATUS_COMMTED_APPROVAL)
                                   .OrderBy(roll => roll.timestamp)
                                   .Select( roll =>
                {
                    var ret = new RollData()
                    {
                        RollId = roll.roll_id,
                        DeviceId = roll.device_id,
                        DeviceName = roll.device_name,
                        WorkerId = roll.worker_id,
                        WorkerName = roll.worker_name,
                        TimeStamp = roll.timestamp,
                        Div = roll.div,
                        Type = roll.type,

                        RollerId = roll.roller_id,
                        RollerName = roll.roller_name,
                        CarId = roll.car_id,
                        CarName = roll.car_name,

                        InstructionId = roll.instruction_id,
                        Instruction = roll.content,

                        Weather = roll.weather,

                        Origin = roll.origin,
                        Destination = roll.destination,

                        Alcohol = roll.alcohol,

                        CheckLicense = roll.check_license
                    };
                    // checks is indexed by base_id; a check switched off for the base is stored as
                    // null rather than the roll's value.
                    ret.Check01 = checks[base_id].no_check_1 ? null : roll.check_01;
                    ret.Check02 = checks[base_id].no_check_2 ? null : roll.check_02;
                    ret.Check03 = checks[base_id].no_check_3 ? null : roll.check_03;
                    ret.Check04 = checks[base_id].no_check_4 ? null : roll.check_04;
                    ret.Check05 = checks[base_id].no_check_5 ? null : roll.check_05;

                    ret.HealthOpt = roll.health_opt;
                    ret.BodyTemperature = roll.body_temperature;
                    ret.BloodPressureTop = roll.blood_pressure_top;
                    ret.BloodPressureBottom = roll.blood_pressure_bottom;

                    ret.Status = roll.status;

                    return ret;
                }).ToList();

        }


        public void filterRolls(DateTime date)
        {

            // Sorting by worker, then roll id, makes each worker's rolls consecutive, so a row can
            // be built from a run of them.
            var rolls = this.Rolls.Where(roll => roll.Status == RollData.STATUS_COMMTED_APPROVAL)
                                  .OrderBy(roll => roll.WorkerId)
                                  .ThenBy(roll => roll.RollIdInt).ToList();

            var ret = new List<RollData>();
            RollData before = null;
            RollData[] row = null;

            rolls.ForEach(roll =>
            {
                // For one worker with Div values 0,1,2,0,2 in id order, this yields the rows
                // [0,1,2] and [0,-,2].
                if (isNextRow(roll, before))
                {
                    addRow(ret, row, date);

                    // Slots are indexed by DivInt, so Div must be 0, 1 or 2.
                    row = new RollData[3];
                }
                row[roll.DivInt] = roll;
                before = roll;

            });
            // The last open row is never flushed inside the loop, so it is added here.
            addRow(ret, row, date);

            this.Rolls = ret.OrderBy(roll => roll.TimeStamp).ToList();
        }
        
        private static bool isNextRow(RollData roll, RollData before)
        {
            if (before == null)
            {
                return true;
            }

            if (before.WorkerId != roll.WorkerId)
            {
                return true;
            }

            // A Div lower than the previous one starts a new row; an equal Div stays in the same
            // row and overwrites that slot.
            if (before.DivInt > roll.DivInt)
            {
                return true;
            }

            return false;
        }
        private static void addRow(List<RollData> ret, RollData[] row, DateTime date)
        {
            if (row == null)
            {
                return;
            }
            // A row with no Div-0 roll is dropped entirely, together with its other rolls.
            if (row[0] == null)
            {
                return;
            }
            // The row's day is the day of its Div-0 roll, so later rolls dated tomorrow still
            // count when their first roll is today.
            if (row[0].TimeStamp.Date != date.Date)
            {
                return;
            }
            ret.Add(row[0]);
            if (row[1] != null)
            {
                ret.Add(row[1]);
            }
            if (row[2] != null)
            {
                ret.Add(row[2]);
            }
        }
    }
}
