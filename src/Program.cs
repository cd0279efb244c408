/*
 * Checks through WMI whether a G-sensor usage mode can be read: Main has GetDataByName invoke
 * GetUsageMode, then prints "yes" and exits with 1 on success, or prints "no" and exits with 0.
 */
using System;
using System.Management;

namespace GetWmi
{
    class Program
    {
        const string SENSOR_MODE_VALUE = "GetUsageMode";

        /*******************************************************************************/
        /**	@brief	指定されたデータを取得する（WMIのGセンサーデータ）
         *	@param	[in]	nstrName	STRING型    取得対象のメソッド名(GetUsageMode等)
         *	@return 取得できた場合：取得値
         *          取得できない場合：-1
         ********************************************************************************/

        private static int GetDataByName(string nstrName)
        {
            try
            {
                ManagementClass mClass = new ManagementClass("root\\WMI", "LENOVO_GSENSOR_DATA", null);
                // Stays -1 when the class has no instances, so Main also reports "no" in that
                // case.
                int ret = -1;
                // With several instances the last one's value wins.
                foreach (ManagementObject mObject in mClass.GetInstances())
                {
                    ManagementBaseObject outPara = mObject.InvokeMethod(
                        nstrName, null, null);
                    // A missing "data" value, or one that doesn't parse as an integer, throws into
                    // the catch below.
                    ret = Convert.ToInt32(outPara["data"].ToString());
                }
                return ret;
            }
            catch (Exception)
            {
                // No newline is written, so a failure prints "Exception" directly followed by
                // Main's "no".
                Console.Write("Exception");
                return -1;
            }
        }

        static void Main(string[] args)
        {
            // A sensor reading that is itself -1 can't be told apart from failure and also yields
            // "no".
            if (GetDataByName(SENSOR_MODE_VALUE) == -1)
            {
                Console.Write("no");
                Environment.Exit(0);
                return;
            }
            Console.Write("yes");
            Environment.Exit(1);

        }
    }
}
