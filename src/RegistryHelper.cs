using System;
using Microsoft.Win32;

namespace MiriTix
{
    /// <summary>
    /// Reads and writes the values of one sub key under the program's key path, for example
    /// HKCU\Software\MiriTix\Preferences. Under Mono the registry is kept in ~/.mono/registry.
    /// </summary>
    public class RegistryHelper
    {
        private string m_sKeyPath;
        private RegistryKey m_rKey;

        public RegistryHelper(string sKeyPath)
        {
            m_sKeyPath = sKeyPath;
        }

        /// <summary>
        /// Opens root\KeyPath\sSubKey for writing, creating it when missing. Returns whether it
        /// could.
        /// </summary>
        public bool Open(RegistryKey root, string sSubKey)
        {
            try
            {
                m_rKey = root.CreateSubKey(m_sKeyPath + "\\" + sSubKey);
            }
            catch (System.Exception)
            {
                m_rKey = null;
            }

            return (m_rKey != null);
        }

        /// <summary>
        /// Returns the value as text, or the default when the value is missing.
        /// </summary>
        public string GetValue(string sName, object oDefault)
        {
            return Convert.ToString(m_rKey.GetValue(sName, oDefault));
        }

        public void SetValue(string sName, object oValue)
        {
            m_rKey.SetValue(sName, oValue);
        }

        public void Close()
        {
            if (m_rKey != null)
            {
                m_rKey.Close();
                m_rKey = null;
            }
        }
    }
}
