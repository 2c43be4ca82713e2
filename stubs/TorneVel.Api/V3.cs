// Replacement for the roll-call web service's V3 requests: depots, their settings and the rolls
// of one day, read from the login's data file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using TorneVel.Api.Core;

namespace TorneVel.Api.V3
{
    /// <summary>基点区一覧</summary>
    public class list_base : TorneVelApiBase
    {
        public class element
        {
            public int base_id { get; set; }
            public string base_name { get; set; }
            public bool check_license { get; set; }
        }

        public List<element> list = new List<element>();

        public list_base(string login_id, string password) : base(login_id, password) { }

        public element this[int base_id]
        {
            get { return list.Find(item => item.base_id == base_id); }
        }

        protected override void fill(XElement root)
        {
            list = read<element>(root, "base");
        }
    }

    /// <summary>基点区ごとの確認項目の設定</summary>
    public class list_check : TorneVelApiBase
    {
        public class element
        {
            public int base_id { get; set; }
            public string check_1 { get; set; }
            public string check_2 { get; set; }
            public string check_3 { get; set; }
            public string check_4 { get; set; }
            public string check_5 { get; set; }
            public bool no_check_1 { get; set; }
            public bool no_check_2 { get; set; }
            public bool no_check_3 { get; set; }
            public bool no_check_4 { get; set; }
            public bool no_check_5 { get; set; }
            public bool health_opt { get; set; }
        }

        public List<element> list = new List<element>();

        public list_check(string login_id, string password) : base(login_id, password) { }

        public element this[int base_id]
        {
            get { return list.Find(item => item.base_id == base_id); }
        }

        protected override void fill(XElement root)
        {
            list = read<element>(root, "check");
        }
    }

    /// <summary>一日分の点呼一覧</summary>
    public class list_roll : TorneVelApiBase
    {
        public class element
        {
            public string roll_id { get; set; }
            public int base_id { get; set; }
            public string device_id { get; set; }
            public string device_name { get; set; }
            public string worker_id { get; set; }
            public string worker_name { get; set; }
            public DateTime timestamp { get; set; }
            public string div { get; set; }
            public string type { get; set; }
            public string roller_id { get; set; }
            public string roller_name { get; set; }
            public int? car_id { get; set; }
            public string car_name { get; set; }
            public int? instruction_id { get; set; }
            public string content { get; set; }
            public int? weather { get; set; }
            public string origin { get; set; }
            public string destination { get; set; }
            public int? alcohol { get; set; }
            public bool? check_license { get; set; }
            public bool? check_01 { get; set; }
            public bool? check_02 { get; set; }
            public bool? check_03 { get; set; }
            public bool? check_04 { get; set; }
            public bool? check_05 { get; set; }
            public bool? health_opt { get; set; }
            public int? body_temperature { get; set; }
            public int? blood_pressure_top { get; set; }
            public int? blood_pressure_bottom { get; set; }
            public int status { get; set; }
        }

        private DateTime date;

        public List<element> list = new List<element>();

        public list_roll(string login_id, string password, DateTime date) : base(login_id, password)
        {
            this.date = date.Date;
        }

        protected override void fill(XElement root)
        {
            list = read<element>(root, "roll").Where(roll => roll.timestamp.Date == date).ToList();
        }
    }
}
