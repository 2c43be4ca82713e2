/*
 * Holds one roll record as plain settable properties that can be serialized to XML. Read-only
 * display properties turn the stored codes into text through the nested RollDataUtil. Numeric
 * readings are stored as scaled integers and formatted when read, nullable fields show a
 * placeholder, and the status and division codes map to labels or numbers. The read-only
 * properties have no setter, so XmlSerializer writes only the stored values.
 */
using System;
using System.Xml.Serialization;

using System.Globalization;

namespace TorneVel.RollReport.Datas
{
    [Serializable]
    public class RollData
    {
        /**
         * 承認
         */
        internal const int STATUS_COMMTED_APPROVAL = 20;
        /**
         * 否認
         */
        internal const int STATUS_COMMTED_DENY = 30;
        /**
         * 未使用IDのデバイスの固定ID
         */
        internal const string DEVICE_ID_NOUSE = "XXXXXXXXXXXXXXXXXXXX";

        public string RollId { get; set; }
        public int RollIdInt
        {
            get
            {
                // int.Parse throws when RollId is null, as the constructor leaves it, or when it
                // is not a plain integer such as "12".
                return int.Parse(RollId);
            }
        }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
        /**
         * 未使用IDではないかを返します
         */
        public bool DeviceUse
        {
            get
            {
                // A null DeviceId does not equal the marker, so it counts as in use.
                return RollDataUtil.isDeviceUse(DeviceId);
            }
        }
        public string WorkerId { get; set; }
        public string WorkerName { get; set; }
        public DateTime TimeStamp { get; set; }
        public string TimeStampS
        {
            get
            {
                return RollDataUtil.toTimeStampS(TimeStamp);
            }
        }
        public string Div { get; set; }
        public int DivInt
        {
            get
            {
                return RollDataUtil.toDivInt(Div);
            }
        }
        public string Type { get; set; }
        public string RollerId { get; set; }
        public string RollerName { get; set; }
        public int? CarId { get; set; }
        public string CarName { get; set; }
        public int? InstructionId { get; set; }
        public string Instruction { get; set; }
        public int? Weather { get; set; }
        public string WeatherS
        {
            get
            {
                return RollDataUtil.toWeatherS(Weather);
            }
        }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public int? Alcohol { get; set; }
        public String AlcoholS
        {
            get
            {
                return RollDataUtil.toAlcoholS(Alcohol);
            }
        }
        public bool? CheckLicense { get; set; }
        public string CheckLicenseS
        {
            get
            {
                return RollDataUtil.toCheckS(CheckLicense);
            }
        }
        public bool? Check01 { get; set; }
        public string Check01S
        {
            get
            {
                return RollDataUtil.toCheckS(Check01);
            }
        }
        public bool? Check02 { get; set; }
        public string Check02S
        {
            get
            {
                return RollDataUtil.toCheckS(Check02);
            }
        }
        public bool? Check03 { get; set; }
        public string Check03S
        {
            get
            {
                return RollDataUtil.toCheckS(Check03);
            }
        }
        public bool? Check04 { get; set; }
        public string Check04S
        {
            get
            {
                return RollDataUtil.toCheckS(Check04);
            }
        }
        public bool? Check05 { get; set; }
        public string Check05S
        {
            get
            {
                return RollDataUtil.toCheckS(Check05);
            }
        }
        public int Status { get; set; }
        public bool? HealthOpt { get; set; }
        public int? BodyTemperature { get; set; }
        public string BodyTemperatureS
        {
            get
            {
                return RollDataUtil.toBodyTemperatureS(BodyTemperature);
            }
        }
        public int? BloodPressureTop { get; set; }
        public string BloodPressureTopS
        {
            get
            {
                return RollDataUtil.toBloodPressureS(BloodPressureTop);
            }
        }
        public int? BloodPressureBottom { get; set; }
        public string BloodPressureBottomS
        {
            get
            {
                return RollDataUtil.toBloodPressureS(BloodPressureBottom);
            }
        }
        /**
         * ステータスの文字列形式を表します
         */
        public string StatusS
        {
            get
            {
                return RollDataUtil.toStatusS(Status);
            }
        }

        /// <summary>
        /// XmlSerializer creates instances through this parameterless constructor before it applies
        /// elements, so any field missing from the XML keeps the default set here.
        /// </summary>
        public RollData()
        {
            RollId = null;
            DeviceId = null;
            // Text fields start as empty strings while ID fields start as null, so a blank name
            // and an unset ID are represented differently.
            DeviceName = "";
            WorkerId = null;
            WorkerName = "";
            // new DateTime() is DateTime.MinValue, which the record holds until a real time is
            // assigned.
            TimeStamp = new DateTime();
            Div = "";
            Type = "";
            RollerId = null;
            RollerName = "";
            CarId = null;
            CarName = "";
            InstructionId = null;
            Instruction = "";
            Weather = null;
            Origin = "";
            Destination = "";
            Alcohol = null;
            Check01 = null;
            Check02 = null;
            Check03 = null;
            Check04 = null;
            Check05 = null;
            HealthOpt = null;
            BodyTemperature = null;
            BloodPressureTop = null;
            BloodPressureBottom = null;
            Status = STATUS_COMMTED_DENY;
        }

        /// <summary>
        /// Because it is private and nested, it can read the outer constants directly and is
        /// reachable only from RollData's own properties.
        /// </summary>
        private static class RollDataUtil
        {
            /**
             * 未使用のdevice_idではないか返します
             */
            public static bool isDeviceUse(string device_id)
            {
                if (device_id == DEVICE_ID_NOUSE)
                {
                    return false;
                }
                return true;
            }
            /**
             * タイムスタンプの文字列形式を返します
             */
            public static string toTimeStampS(DateTime time_stamp)
            {
                // In a custom format, '/' and ':' are culture separators; InvariantCulture fixes
                // them to those literal characters, giving minute precision on a 24-hour clock.
                return time_stamp.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture);
            }
            /**
             * 天候の文字列形式を返します
             */
            public static string toWeatherS(int? weather)
            {
                // Null becomes -1, which matches no case, so null and any code outside 0 to 3 both
                // give an empty string.
                switch (weather ?? (-1))
                {
                    case 0: /* 晴れ */
                        return "晴";
                    case 1: /* 曇り */
                        return "曇";
                    case 2: /* 雨 */
                        return "雨";
                    case 3: /* 雪 */
                        return "雪";
                }
                return "";
            }
            /**
             * アルコール検知器の値の文字列形式を返します
             */
            public static string toAlcoholS(int? alcohol)
            {
                if (!alcohol.HasValue)
                {
                    return "";
                }
                // Stored in hundredths: 15 becomes 0.15f and prints as 0.15, using the current
                // culture's decimal separator. Unlike the other readings, a missing value gives an
                // empty string rather than "-".
                return (alcohol.Value / 100.0f).ToString("F2");
            }
            /**
             * 確認の文字列形式を返します
             */
            public static string toCheckS(bool? check)
            {
                // Three states: null prints "-", true prints "〇", false prints "×".
                if (!check.HasValue)
                {
                    return "-";
                }
                if (check.Value)
                {
                    return "〇";
                }
                else
                {
                    return "×";
                }
            }
            /**
             * 体温の文字列形式を返します
             */
            public static string toBodyTemperatureS(int? body_temperature)
            {
                if (!body_temperature.HasValue)
                {
                    return "-";
                }
                // Stored in tenths: 365 becomes 36.5f and prints as 36.5.
                return (body_temperature.Value / 10.0f).ToString("F1");
            }
            /**
             * 血圧の文字列形式を返します
             */
            public static string toBloodPressureS(int? blood_pressure)
            {
                if (!blood_pressure.HasValue)
                {
                    return "-";
                }
                // Printed as the stored integer without scaling, so 120 stays "120".
                return blood_pressure.Value.ToString();
            }
            /**
             * ステータスの文字列形式を返します
             */
            public static string toStatusS(int status)
            {
                // Only the approval and denial codes have labels; every other integer, including
                // 0, gives an empty string.
                switch (status)
                {
                    case STATUS_COMMTED_APPROVAL:
                        return "承認";
                    case STATUS_COMMTED_DENY:
                        return "否認";
                }
                return "";
            }
            /**
             * Divの数値形式を返します
             */
            public static int toDivInt(string div)
            {
                switch (div)
                {
                    case "出勤":
                        return 0;
                    case "中間":
                        return 1;
                    case "退勤":
                        return 2;
                }
                // Unknown text, including the constructor's empty Div, also returns 0, the same
                // value as the first case.
                return 0;
            }
        }
    }
}
