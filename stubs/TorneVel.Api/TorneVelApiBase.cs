// Replacement for the roll-call web service and its client library: every request is answered
// from one XML file per login id, <login_id>.xml, in the folder named by TORNEVEL_API_DATA.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TorneVel.Api.Core
{
    public abstract class TorneVelApiBase
    {
        public const string DATA_DIR_VARIABLE = "TORNEVEL_API_DATA";

        protected string login_id;
        protected string password;

        protected TorneVelApiBase(string login_id, string password)
        {
            this.login_id = login_id;
            this.password = password;
        }

        /**
         * 要求を実行して結果を読み込みます（ログインIDのファイルがないか、パスワードが違えば false）
         */
        public bool request()
        {
            var path = Path.Combine(Environment.GetEnvironmentVariable(DATA_DIR_VARIABLE) ?? ".", login_id + ".xml");
            if (!File.Exists(path))
            {
                return false;
            }
            var root = XDocument.Load(path).Root;
            if ((string)root.Attribute("password") != password)
            {
                return false;
            }
            fill(root);
            return true;
        }

        protected abstract void fill(XElement root);

        /**
         * 名前の要素を属性名と同じプロパティに読み込みます
         */
        protected static List<T> read<T>(XElement root, string name) where T : new()
        {
            return root.Elements(name).Select(element =>
            {
                var ret = new T();
                foreach (var attribute in element.Attributes())
                {
                    var property = typeof(T).GetProperty(attribute.Name.LocalName);
                    var converter = TypeDescriptor.GetConverter(property.PropertyType);
                    property.SetValue(ret, converter.ConvertFromInvariantString(attribute.Value));
                }
                return ret;
            }).ToList();
        }
    }
}
