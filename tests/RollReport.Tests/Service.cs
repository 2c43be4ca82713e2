/*
 * Writes the XML data file that the roll-call service reads for a login id, into a temporary
 * folder made once per test run. The static constructor points the `TORNEVEL_API_DATA` and
 * `XDG_DATA_HOME` variables into that folder before any method of `Service` runs. The builder
 * methods return elements for `write` and `rewrite` to wrap under one password. Because
 * environment variables are shared by the whole process, test parallelization is turned off for
 * the assembly.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorneVel.RollReport.Tests
{
    /// <summary>
    /// Writes the roll-call service's data file of a fresh login id, in a folder of this test run;
    /// the user's folder of the program is moved there too.
    /// </summary>
    static class Service
    {
        /// <summary>
        /// A const is inlined where it is read, so reading it does not run the static constructor.
        /// Tests call `write` or `newLogin` first.
        /// </summary>
        public const string PASSWORD = "pw";
        /// <summary>
        /// A new GUID in "N" form (32 hex digits) keeps each run's folder apart from others.
        /// </summary>
        private static readonly string dir = Path.Combine(Path.GetTempPath(), "rollreport-tests-" + Guid.NewGuid().ToString("N"));

        static Service()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("TORNEVEL_API_DATA", dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dir, "user"));
        }

        public static string newLogin()
        {
            // Only an id; no data file is written for it.
            return Guid.NewGuid().ToString("N");
        }

        public static string write(params XElement[] elements)
        {
            var login_id = newLogin();
            rewrite(login_id, elements);
            return login_id;
        }

        public static void rewrite(string login_id, params XElement[] elements)
        {
            // `Save` replaces any file already there, so `rewrite` can change a login's data
            // between fetches.
            new XElement("service", new XAttribute("password", PASSWORD), elements).Save(Path.Combine(dir, login_id + ".xml"));
        }

        public static XElement depot(int base_id, string base_name, bool check_license)
        {
            return new XElement("base", new XAttribute("base_id", base_id), new XAttribute("base_name", base_name),
                new XAttribute("check_license", check_license));
        }

        /// <summary>Settings of a depot: checks 1 to 3 titled, 4 and 5 hidden or not.</summary>
        public static XElement check(int base_id, bool hide_4_5, bool health_opt)
        {
            var ret = new XElement("check", new XAttribute("base_id", base_id), new XAttribute("health_opt", health_opt));
            for (int i = 1; i <= 5; i++)
            {
                // Base 1, i = 4 gives the title "確認1-4", with `no_check_4` true only when
                // `hide_4_5` is set.
                ret.Add(new XAttribute("check_" + i, "確認" + base_id + "-" + i), new XAttribute("no_check_" + i, hide_4_5 && i >= 4));
            }
            return ret;
        }

        public static XElement roll(int roll_id, int base_id, string worker, DateTime time, string div, int status = 20)
        {
            // The default status 20 is one that `setRolls` keeps. The "s" format writes local time
            // as yyyy-MM-ddTHH:mm:ss with no zone. Every roll carries `check_01` true and
            // `check_04` false.
            return new XElement("roll", new XAttribute("roll_id", roll_id), new XAttribute("base_id", base_id),
                new XAttribute("worker_id", worker), new XAttribute("worker_name", worker), new XAttribute("div", div),
                new XAttribute("timestamp", time.ToString("s")), new XAttribute("status", status), new XAttribute("weather", 0),
                new XAttribute("check_01", true), new XAttribute("check_04", false));
        }
    }
}
