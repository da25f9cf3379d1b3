/*
 * Installs or uninstalls a UMTS modem driver package from the command line by calling two native
 * entry points in NwtSetup.dll. Main picks the action from the first argument and prints whether
 * the native call returned true.
 */
using System;

namespace Welterex
{
   class DriverInstaller
   {
      /// <summary>
      /// Native installer that takes three INF paths, a hardware ID, and an optional co-installer
      /// INF and section name, and reports success as a bool.
      /// </summary>
      [System.Runtime.InteropServices.DllImport("NwtSetup.dll")]
         public static extern bool NwtInstallDriver(
         string lpszInfName1,
         string lpszInfName2,
         string lpszInfName3,
         string lpszHardwareID,
         string lpszCoInstInfName,
         string lpszSectionName);


   
      [System.Runtime.InteropServices.DllImport("NwtSetup.dll")]
      public static extern bool NwtUninstallDriver(string lpszHardwareID);
   
      [STAThread]
      static void Main(string[] args)
      {
 
            string strOpenInfName1;
            string strOpenInfName2;
            string strOpenInfName3;
            string strHardwareID;
            string strCoInstInfName;
            string strSectionName;

            Boolean fSuccess = true;
          
            // The INF paths are built from the current working directory, so the tool must be
            // started from the folder holding the three INF files.
            strOpenInfName1 = System.IO.Path.Combine(System.Environment.CurrentDirectory,
                                                      "NVTL_UMTS_parent.inf");
            strOpenInfName2 = System.IO.Path.Combine(System.Environment.CurrentDirectory,
                                                      "NVTL_UMTS_child0.inf");
            strOpenInfName3 = System.IO.Path.Combine(System.Environment.CurrentDirectory,
                                                      "NVTL_UMTS_child1.inf");
            strHardwareID = "Welterex_Wireless-Merlin_UMTS_Modem";
            // Null is passed for both the co-installer INF and the section name.
            strCoInstInfName = null;
            strSectionName = null;
        

    // With no arguments, args[0] throws IndexOutOfRangeException, which the empty catch below
    // swallows, so the program exits silently.
    try
    {
      // ToUpper makes the switches case-insensitive, so "/i" matches "/I". Any other argument
      // matches no case and prints nothing.
      switch(args[0].ToUpper())
      {
        case "/I":
           fSuccess = NwtInstallDriver(strOpenInfName1,
                                       strOpenInfName2,
                                       strOpenInfName3,
                                       strHardwareID,
                                       strCoInstInfName,
                                       strSectionName);
           if( fSuccess )
              Console.WriteLine("Welterex drivers succesfully installed.");
           else
              Console.WriteLine("There was error in Installing");
           break;

        case "/U":
            // Uninstall uses the upper-case form of the hardware ID.
            strHardwareID = "WELTEREX_WIRELESS-MERLIN_UMTS_MODEM";
           fSuccess = NwtUninstallDriver(strHardwareID);
           if( fSuccess )
              Console.WriteLine("Welterex drivers uninstalled succesfully");
           else
              Console.WriteLine("There was error in uninstalling");
           break;
        case "/?":
           Console.WriteLine("To Install type Welterex.exe /I, to uninstall type Welterex.exe /U");
		       break;
      }
    }
    catch(IndexOutOfRangeException)
    {
    }
      }
   }
}
