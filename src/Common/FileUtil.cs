/*
 * Path and file-system helpers. Each combinePath variant puts a base folder in front of the given
 * parts and joins them with Path.Combine; the base is the current directory, the entry assembly's
 * folder, or a fixed application folder under the user's local application data. The existence
 * check and directory creation let a caller such as XML persistence prepare a file's parent folder
 * before writing. The open methods pass a path or URL to the operating system through
 * Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Reflection;
using System.Diagnostics;

using System.Security.AccessControl;
using System.Security.Principal;

namespace TorneVel.RollReport.Common
{
    static class FileUtil
    {

        /// <summary>
        /// Resolved once when the class is first used, then shared by every combinePathUser call.
        /// </summary>
        private static readonly string LOCAL_APPLICATION_DATA = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        private const string APPLICATION_NAME = "TalbeRel";

        /**
         * EXEのあるパスを返します
         */
        private static String getExeDir() {
            // Uses the entry assembly's location, so the result stays the same even if the current
            // directory changes.
            return FileUtil.getDirectoryName(Assembly.GetEntryAssembly().Location);
        }

        /**
         * ファイル名を返します
         * 入力 : \\hogehoge\fugafuga\piyopiyo.txt
         * 出力 : piyopiyo.txt
         */
        public static string getFileName(string path)
        {
            return Path.GetFileName(path);
        }
        /**
         * ファイルの親ディレクトリを返します
         * 入力 : \\hogehoge\fugafuga\piyopiyo.txt
         * 出力 : \\hogehoge\fugafuga
         */
        public static string getDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }
        /**
         * ファイルが存在しているかを返します
         */
        public static bool exist(string path)
        {
            // FileInfo reports files only, so this returns false for a path that names an existing
            // directory.
            return new FileInfo(path).Exists;
        }
        /**
         * 親ディレクトリがなければ作ります
         */
        public static void createFileDirs(string path)
        {
            // An existing file means its folder already exists; otherwise the parent is created,
            // for example data\sub\x.xml leads to createDirs("data\sub").
            if (exist(path))
            {
                return;
            }
            /* 親ディレクトリを作る */
            createDirs(getDirectoryName(path));
        }
        /**
         * ディレクトリがなければ作ります
         */
        public static void createDirs(string path)
        {
            if (exist(path))
            {
                return;
            }
            // Because exist ignores directories, an existing folder also reaches this call;
            // Directory.CreateDirectory leaves it as it is and also creates any missing ancestors.
            Directory.CreateDirectory(path);
        }

        /**
         * カレントパスを返します（Environment.CurrentDirectory）
         */
        public static String combinePathCur(string path)
        {
            return combinePathCur(new string[] { path });
        }
        /**
         * カレントパスを返します（Environment.CurrentDirectory）
         */
        public static String combinePathCur(string[] path)
        {
            var r_path = new List<String>();
            // Environment.CurrentDirectory is read on each call, so the result follows any later
            // change of the working directory.
            r_path.Add(Environment.CurrentDirectory);
            r_path.AddRange(path);
            return combinePath(r_path.ToArray());
        }

        /**
         * EXEのパスを返します
         */
        public static String combinePathExe(string path)
        {
            return combinePathExe(new string[] { path });
        }
        /**
         * EXEのパスを返します
         */
        public static String combinePathExe(string[] path)
        {
            var r_path = new List<String>();
            r_path.Add(getExeDir());
            r_path.AddRange(path);
            return combinePath(r_path.ToArray());
        }

        /**
         * ローカルPCのユーザーのディレクトリのパスを返します
         */
        public static String combinePathUser(string path)
        {
            return combinePathUser(new string[] { path });
        }
        /**
         * ローカルPCのユーザーのディレクトリのパスを返します
         */
        public static String combinePathUser(params string[] path)
        {
            var r_path = new List<String>();
            // Results take the form LocalApplicationData\TalbeRel\parts, for example
            // combinePathUser("a", "b.xml") gives that folder plus a\b.xml.
            r_path.Add(FileUtil.LOCAL_APPLICATION_DATA);
            r_path.Add(FileUtil.APPLICATION_NAME);
            r_path.AddRange(path);
            return combinePath(r_path.ToArray());
        }
        /**
         * パスの結合を返します
         */
        public static String combinePath(String parent_path, String path)
        {
            return combinePath(new string[] { parent_path, path });
        }
        /**
         * パスの結合を返します
         */
        public static String combinePath(String[] paths)
        {
            // Path.Combine drops everything before a rooted element, so an absolute path passed as
            // a later part comes back unchanged, without the base folder.
            return Path.Combine(paths);
        }

        /**
         * ディレクトリを開きます
         */
        public static void openDir(String path)
        {
            Process.Start(path);
        }
        /**
         * URLを開きます
         */
        public static void openUrl(String path)
        {
            Process.Start(path);
        }
    }
}
