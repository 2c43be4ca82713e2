/*
 * Saves and loads objects as UTF-8 XML files without a byte order mark, using XmlSerializer, and
 * creates the file's folder before saving. Both methods catch every exception and report failure
 * only through their return value: false from save, default(T) from load.
 */
using System;
using System.Text;
using System.IO;

using System.Xml.Serialization;

using TorneVel.RollReport.Common;

namespace TorneVel.RollReport.Datas
{
    static class XmlPersistenceUtil
    {
        /**
         * XMLシリアル化
         */
        public static bool save<T>(string file_path, object obj)
        {
            try
            {
                FileUtil.createFileDirs(file_path);
                // The serializer is built for T, not for the runtime type of obj, so obj must be a
                // T; otherwise Serialize throws and save returns false.
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                // Passing false for append truncates any existing file, so each save replaces the
                // whole content.
                using (StreamWriter writer = new StreamWriter(file_path, false, new UTF8Encoding(false)))
                {
                    serializer.Serialize(writer, obj);
                }

                return true;
            }
            catch (Exception ex)
            {
                ExceptionUtil.getMessage(file_path, ex);
            }
            return false;
        }

        /**
         * XMLデシリアル化
         */
        public static T load<T>(string file_path)
        {
            try
            {
                if (!FileUtil.exist(file_path))
                {
                    // A missing file is not treated as an error: it returns default(T), which is
                    // null for a class such as RollData, just like a failed read.
                    return default(T);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(T));

                using (StreamReader reader = new StreamReader(file_path, new UTF8Encoding(false)))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                ExceptionUtil.getMessage(file_path, ex);
            }
            return default(T);
        }
    }
}
