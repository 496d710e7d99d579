/*
 * Drives a device's native SystemCE.dll layer. It reads system information through a fixed-layout
 * struct and turns it into strings. It locks and unlocks hardware buttons by reassigning their key
 * codes, switches G-sensor rotation off and back on, and triggers a soft reset. Button requests go
 * from ButtonTypeEnum2 through the KeypadButton IDs to the native assignment calls, and lock state
 * is read back by comparing the assigned key code with LockButton. StopGSensorRotate and
 * ResetGSensorRotate share _rotationWasOn, so they work as a pair called in that order.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using AppLock.Helper.Talvavel.System;
using Helper;

namespace AppLock.Helper.Talvavel.System2.sys
{
	public class SYS_CP55 : TalvavelSystemDLL
	{
		#region Local Variables

		/// <summary>
		/// Stays false until StopGSensorRotate reads rotation successfully, so ResetGSensorRotate
		/// does nothing before that.
		/// </summary>
		private bool _rotationWasOn = false;
		#endregion
		
		#region Constructors and Destructors

		public SYS_CP55()
		{
		}

		#endregion
		#region Public Methods

		public override String GetSerialNum()
		{
			// Each call makes a fresh native read, and the serial number comes back trimmed of
			// surrounding whitespace.
			SystemInfo2 systemInfo = GetSystemInfo();
			return systemInfo.SerialNum;
		}
		public override String GetDeviceID()
		{
			SystemInfo2 systemInfo = GetSystemInfo();
			// The device ID is the DevCFG field of the system info, returned untrimmed.
			return systemInfo.DevCFG;

		}
		public override EKeypadID GetKeypadID()
		{
			// Both inputs come from the native layer, so each call re-reads the system info.
			EKeypadID keypadID = DeviceIDHelper.GetKeypadID(GetProductID(), GetDeviceID());
			return keypadID;
		}
		/// <summary>
		/// Sets a device button to be locked / unlocked
		/// </summary>
		public override int SetLockedButton(ButtonTypeEnum2 buttonType, bool locked)
		{
			// GetLockedButton reports a button as locked only when it reads back LockButton (997).
			int keyCode = locked ? (int)EKeyCode.LockButton : (int)EKeyCode.UnLockButton;
			// Application and Camera both go to button ID 20, and Scan goes to MiddleScan (3).
			switch (buttonType)
			{
				case ButtonTypeEnum2.Alpha:
					return SetButtonAssignment((int)KeypadButton.Alpha, keyCode, "");
				case ButtonTypeEnum2.Application:
				case ButtonTypeEnum2.Camera:
					return SetButtonAssignment((int)KeypadButton.Camera, keyCode, "");
				case ButtonTypeEnum2.End:
					return SetButtonAssignment((int)KeypadButton.End, keyCode, "");
				case ButtonTypeEnum2.Fn:
					return SetButtonAssignment((int)KeypadButton.Fn, keyCode, "");
				case ButtonTypeEnum2.LeftScan:
					return SetButtonAssignment((int)KeypadButton.LeftScan, keyCode, "");
				case ButtonTypeEnum2.RightScan:
					return SetButtonAssignment((int)KeypadButton.RightScan, keyCode, "");
				case ButtonTypeEnum2.Scan:
					return SetButtonAssignment((int)KeypadButton.MiddleScan, keyCode, "");
				case ButtonTypeEnum2.Send:
					return SetButtonAssignment((int)KeypadButton.Send, keyCode, "");
				case ButtonTypeEnum2.VolumeDown:
					return SetButtonAssignment((int)KeypadButton.VolumeDown, keyCode, "");
				case ButtonTypeEnum2.VolumeUp:
					return SetButtonAssignment((int)KeypadButton.VolumeUp, keyCode, "");
				case ButtonTypeEnum2.OK:
					return SetButtonAssignment((int)KeypadButton.OK, keyCode, "");
				default:
					break;
			}
			// Button types with no mapping never reach the native layer and report 0.
			return 0;
		}
		/// <summary>
		/// Gets whether a button is locked or not
		/// </summary>
		public override int GetLockedButton(ButtonTypeEnum2 buttonType, ref bool locked)
		{
			// Starting at 0 means a failed read or an unmapped type leaves a code other than 997,
			// which is reported as unlocked.
			int keyCode = 0;
			// The 255-character buffer receives the native assignment text, which this method does
			// not use.
			StringBuilder buffer = new StringBuilder(255);
			switch (buttonType)
			{
				case ButtonTypeEnum2.Alpha:
					GetButtonAssignment((int)KeypadButton.Alpha, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.Application:
				case ButtonTypeEnum2.Camera:
					GetButtonAssignment((int)KeypadButton.Camera, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.End:
					GetButtonAssignment((int)KeypadButton.End, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.Fn:
					GetButtonAssignment((int)KeypadButton.Fn, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.LeftScan:
					GetButtonAssignment((int)KeypadButton.LeftScan, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.RightScan:
					GetButtonAssignment((int)KeypadButton.RightScan, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.Scan:
					GetButtonAssignment((int)KeypadButton.MiddleScan, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.Send:
					GetButtonAssignment((int)KeypadButton.Send, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.VolumeDown:
					GetButtonAssignment((int)KeypadButton.VolumeDown, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.VolumeUp:
					GetButtonAssignment((int)KeypadButton.VolumeUp, ref keyCode, buffer);
					break;
				case ButtonTypeEnum2.OK:
					GetButtonAssignment((int)KeypadButton.OK, ref keyCode, buffer);
					break;
				default:
					break;
			}
			// Only an exact 997 counts as locked: 998, or any other key code the button is
			// assigned, reads as unlocked.
			if (keyCode == (int)EKeyCode.LockButton)
			{
				locked = true;
			}
			else
			{
				locked = false;
			}

			// The result of GetButtonAssignment is not passed on; the method returns 0 in every
			// case.
			return 0;
		}
		/// <summary>
		/// Nothing is done here; the method only reports 0.
		/// </summary>
		public override int SetTaskBarAlwaysHide(bool enable)
		{
			return 0;
		}
		public override void SystemSoftReset()
		{
			// Any exception from the native reset, such as the DLL not loading, is swallowed.
			try
			{
				SystemSoftReset_CE55();
			}
			catch
			{
			}
		}
		public override void StopGSensorRotate()
		{
			// _rotationWasOn records whether rotation was on before it is switched off, and
			// ResetGSensorRotate uses it to decide whether to turn rotation back on. Stop must
			// therefore run before Reset. If the read fails, the flag keeps its previous value and
			// rotation is left untouched.
			int retVal = GetGSensorRotate_CE55(ref _rotationWasOn);

			if (retVal == 0) // success
			{
				if (_rotationWasOn == true)
				{
					SetGSensorRotate_CE55(false);
				}
			}
		}
		/// <summary>
		/// The flag is not cleared here, so calling this again turns rotation on again each time.
		/// </summary>
		public override void ResetGSensorRotate()
		{
			if (_rotationWasOn == true)
			{
				SetGSensorRotate_CE55(true);					
			}
		}
		public override int GetWiFiRSSI()
		{
			// The native value is returned unchanged.
			return GetWiFiStatus_CE55();
		}
		#endregion
		#region Private Methods and Functions
		protected override SystemInfo2 GetSystemInfo()
		{
			return GetSysInfoCE55() ;
		}
		protected override int SetKeypadLock(int buttonID, bool locked)
		{
			// The native call takes 1 or 0 as an int instead of a bool.
			int isLocked = locked ? 1 : 0;
			
			return SetKeypadLockCE55(buttonID, isLocked);
		}
		/// <summary>
		/// The string is turned into bytes by String2ByteArray before the call, and -1 is returned
		/// if the call throws.
		/// </summary>
		protected override int SetButtonAssignment(int buttonID, int keyCode, String buffer)
		{
			try
			{
				return SetButtonAssignmentCE55(buttonID, keyCode, String2ByteArray(buffer));
			}catch {}
			return -1;
		}
		/// <summary>
		/// Returns the native result, or -1 if the call throws, in which case keyCode keeps its
		/// incoming value.
		/// </summary>
		protected int GetButtonAssignment(int buttonID, ref int keyCode, StringBuilder buffer)
		{
			try
			{
				return GetButtonAssignmentCE55(buttonID, ref keyCode, buffer);
			}catch {}
			return -1;

		}
		/// <summary>
		/// The native call fills the struct's fixed-length byte arrays, and each one is converted
		/// through ASCIIEncodingHelper. The native return code is ignored, only the serial number
		/// is trimmed, and any exception yields null. The name, BIOS, module and reserved fields
		/// are not copied.
		/// </summary>
		private static SystemInfo2 GetSysInfoCE55()
		{
			try
			{
				SysInfo sysInfo = new SysInfo();
				GetSysInfoCE55(ref sysInfo);

				SystemInfo2 systemInfo = new SystemInfo2();
				String serialNum = ASCIIEncodingHelper.ASCIIString(sysInfo.szSerialNum);
				systemInfo.SerialNum = serialNum.Trim();
				systemInfo.DevCFG = ASCIIEncodingHelper.ASCIIString(sysInfo.szDevCFG);
				systemInfo.ManuDate = ASCIIEncodingHelper.ASCIIString(sysInfo.szManuDate);
				systemInfo.OsVer = ASCIIEncodingHelper.ASCIIString(sysInfo.szOsVer);
				systemInfo.DevDesc = ASCIIEncodingHelper.ASCIIString(sysInfo.szDevDesc);
				systemInfo.Manufactory = ASCIIEncodingHelper.ASCIIString(sysInfo.szManufactory);
				return systemInfo;
			}
			catch
			{
				return null;
			}
		}
		#endregion
				
		[DllImport("SystemCE.dll", EntryPoint = "SystemSoftReset")]
		private static extern void SystemSoftReset_CE55();

		[DllImport("SystemCE.dll", EntryPoint = "GetHALUUID")]
		private static extern void GetHALUUID_CE55(ref GUID uuid);

		[DllImport("SystemCE.dll", EntryPoint = "GetSysInfo")]
		private static extern int GetSysInfoCE55(ref SysInfo sysInfo);

		[DllImport("SystemCE.dll", EntryPoint = "GetKeypadLock")]
		private static extern int GetKeypadLockCE55(int buttonID, ref int locked);

		[DllImport("SystemCE.dll", EntryPoint = "SetKeypadLock")]
		private static extern int SetKeypadLockCE55(int buttonID, int locked);

		[DllImport("SystemCE.dll", EntryPoint = "SetButtonAssignment")]
		private static extern int SetButtonAssignmentCE55(int buttonID, int keyCode, byte[] buffer);

		/// <summary>
		/// SetLastError lets Marshal.GetLastWin32Error read the native error afterwards, and the
		/// StringBuilder is marshaled as an output buffer sized by its capacity.
		/// </summary>
		[DllImport("SystemCE.dll", EntryPoint = "GetButtonAssignment", SetLastError = true)]
		private static extern int GetButtonAssignmentCE55(int buttonID, ref int keyCode, StringBuilder buffer);

		[DllImport("SystemCE.dll", EntryPoint = "SetGSensorRotate")]
		private static extern int SetGSensorRotate_CE55(bool enabled);

		[DllImport("SystemCE.dll", EntryPoint = "GetGSensorRotate")]
		private static extern int GetGSensorRotate_CE55(ref bool enabled);

		/// <summary>
		/// Exposes a single import from AppLockDll.dll.
		/// </summary>
		public class AppLockDll
		{
			[DllImport("AppLockDll.dll", EntryPoint = "GetWiFiStatus_CE6")]
			public static extern int GetWiFiStatus_CE6();
		}

		
		#region Inner Classes and Structs
		/// <summary>
		/// Field order and ByValArray sizes must match the native struct exactly, because changing
		/// one shifts every later field. As declared, the arrays total 320 bytes: six of 16 bytes
		/// and seven of 32.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
			public struct SysInfo
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] szDevDesc;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] szDevCFG;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] szSerialNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] szName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] reserve2;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] szManufactory;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] szManuDate;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] szOsVer;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] szBiosVer;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] szModuleVer;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] reserve1;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] reserve0;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public byte[] reserve3;
		}

		/// <summary>
		/// Four fields of 4, 2, 2 and 8 bytes make 16 bytes, and the struct is used only by the
		/// GetHALUUID import.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
			private struct GUID
		{
			public uint Data1;
			public ushort Data2;
			public ushort Data3;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] Data4;
		}

		/// <summary>
		/// These are native button IDs and are not in declaration order; ID 20 serves both the
		/// application and camera requests.
		/// </summary>
		private enum KeypadButton
		{
			VolumeDown = 19,
			VolumeUp = 18,
			LeftScan = 1,
			RightScan = 2,
			MiddleScan = 3,
			OK = 108,
			Camera = 20, // this is actually "application" or "camera" key
			Alpha = 24,
			Send = 7,
			End = 8,
			Fn = 25
		}

		/// <summary>
		/// These key codes are written to lock or unlock a button, and only LockButton is read back
		/// as locked.
		/// </summary>
		private enum EKeyCode
		{
			LockButton = 997,
			UnLockButton = 998
		}

		#endregion
		
	}
}
