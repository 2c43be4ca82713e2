/*
 * Missing-value checks that treat null and DBNull.Value alike, plus a variant that also counts an
 * empty string as missing.
 */
using System;

namespace TorneVel.RollReport.Common
{
    static class NullUtil
    {
        /**
         * objectがDBNullか""ではないかを返します
         */
        public static bool isDBNullOrEmpty(Object value)
        {
            if (NullUtil.isDBNull(value))
            {
                return true;
            }
            // Only strings are tested for emptiness: a whitespace-only string, or a non-string
            // such as 0, counts as present.
            String str_value = value as String;
            if(str_value != null && String.IsNullOrEmpty(str_value)) {
                return true;
            }
            return false;
        }
        /**
         * objectがDBNullではないかを返します
         */
        public static bool isDBNull(Object value)
        {
            if (value == null)
            {
                return true;
            }
            if (DBNull.Value.Equals(value))
            {
                return true;
            }
            return false;
        }
    }
}
