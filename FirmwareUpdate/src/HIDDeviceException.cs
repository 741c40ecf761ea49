/*
 * Exception for HID device failures, made from a message alone or with the last Win32 error
 * appended as eight hex digits.
 */
using System;
using System.Runtime.InteropServices;

namespace FirmwareUpdate
{
    public class HIDDeviceException : ApplicationException
    {
        public HIDDeviceException( string strMessage ) 
            : base(strMessage)
        { 
        }

        public static HIDDeviceException GenerateWithWinError( string strMessage )
        {
            // Call right after the failing native call, before another call replaces the last
            // error.
            return new HIDDeviceException(String.Format("Msg:{0} WinEr:{1:X8}",
                strMessage,Marshal.GetLastWin32Error()));
        }

        public static HIDDeviceException GenerateError( string strMessage )
        {
            return new HIDDeviceException(String.Format( "Msg:{0}",strMessage ));
        }
    }
}
