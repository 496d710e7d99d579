/*
 * Builds Programs-tab items from the shortcut and executable files in a list of folders, using a
 * registry-derived table to choose an icon path. initRegistryIconPaths walks a local machine
 * registry subtree through the recursive getExePath and fills a hashtable that maps lowercased
 * leaf key names to their execute value. Reg2Img looks names up in the registryIconPaths field,
 * which must already hold a table when init_program runs, because indexing a null field throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Manager.Actions;
using System.IO;
using Microsoft.Win32;
using Manager.Utils;
using Helper.Files;

namespace Manager.Actions
{
	public partial class ApplicationWMActionImpXml :ApplicationActionXml
	{
		/// <summary>
		/// key 為app name
		/// value 為本機寫的路徑
		/// </summary>
		private Hashtable registryIconPaths = null;
		/// <summary>
		/// 依照本機的app name來找到相同路徑的app本機路徑
		/// </summary>
		private string Reg2Img(string appName)
		{
			appName = appName.ToLower();//統一小寫
			object tmp = this.registryIconPaths[appName];
			// Returns "" when no entry exists or the stored value is null, and null when the
			// stored file is missing; callers treat both as "no icon".
			if (tmp == null)
			{
				return "";
			}
			try 
			{  
				// FileInfo throws on malformed paths, and the empty catch turns that into a null
				// result.
				FileInfo fi = new FileInfo ((string)tmp) ; 
				if (fi.Exists)
				{
					return (string)tmp;
				}
			} 
			catch 	
			{
			}  
			return null;
		}
		/// <summary>
		/// 初始本機註冊檔的程式位置
		/// </summary>
		private void initRegistryIconPaths(Hashtable p_hash_app)
		{
			RegistryKey localMachineKey = Registry.LocalMachine;
			localMachineKey = localMachineKey.OpenSubKey(EnumRegistry.Folders_ApplicationHKLM);
			string[] keys = localMachineKey.GetSubKeyNames();
			foreach (string key in keys)
			{
				getExePath(localMachineKey, key, p_hash_app);
			}
			localMachineKey.Close();
		}
		/// <summary>
		/// 初始本機註冊檔的程式位置
		/// </summary>
		private void getExePath(RegistryKey regKey, string keyName,Hashtable pub_hash_app)
		{
			// Only leaf keys are recorded, so a branch key contributes nothing itself and is
			// searched recursively through its children.
			regKey = regKey.OpenSubKey(keyName);
			string[] sKey = regKey.GetSubKeyNames();
			if (sKey == null || sKey.Length == 0)
			{
				//找到不包含子項的鍵值
				string exeFullName = (string)regKey.GetValue(EnumRegistry.KeyNameApplicationHKLM_Execute);
				keyName = keyName.ToLower();//統一小寫
				try
				{
					// Hashtable.Add throws on a duplicate key, so the catch replaces the older
					// entry and the last leaf visited with that name wins.
					pub_hash_app.Add(keyName, exeFullName);
				}
				catch
				{
					pub_hash_app.Remove(keyName);
					pub_hash_app.Add(keyName, exeFullName);
				}
			}
			else
			{
				//取得此按鍵下的子目錄，並遞回取
				foreach (string key in sKey)
				{
					getExePath(regKey, key, pub_hash_app);
				}
			}
			// Closes the subkey opened above only after all of its children have been handled.
			regKey.Close();
		}
		public void init_program(string[] paths) 
		{
			//作為萃取app的方式
			foreach (string path in paths)
			{
				if (path.Length == 0)
				{
					continue;
				}
				//取得目錄下的所有檔檔案
				FileInfo[] arrFiles = FileUtil.GetFileOnPath(path);
				foreach (FileInfo fi in arrFiles)
				{
					//看是不是lnk的檔案
					if (fi.Extension ==LinkFileInfo.ckConst_LNK_Extension)
					{
						LinkFileInfo lnk = LinkFileInfo.getLinkFileInfo(fi);
						// Skips shortcuts whose target has no extension.
						if (lnk.LocationExtension == null)
						//不是執行檔就跳過,有可能有連到資料沒有連到程式的可能
						{
							continue;
						}
						string addAppCateName = fi.Name;
						string addAppPath = lnk.Location;
						string addAppPathArg = lnk.LocationArgument;
						//解析檔案路徑是不是指向自己app
						if (addAppPath != null)
						{
							if (addAppPath.Length != 0)
							{
								//排除自己app的檔案加入
								if (PathUtil.IsAppSelf(addAppPath))
								{
									continue;
								}
								//把ieshowhtml及iexplore當做是探索網路,所以把公數置為空白
								if (addAppPath.Equals(BuildSystemActionPath.ckConst_Link_ie))
								{
									// These two fixed targets keep no argument, so each item opens
									// them without one.
									addAppPathArg = "";
								}
								//ie輸入路徑也當做是輸入網址
								if (addAppPath.Equals(BuildSystemActionPath.ckConst_Link_Window))
								{
									addAppPathArg = "";
								}
								int nIndex = addAppPath.IndexOf("_s-j");
								//不是新增到自定義的目錄下畫,過濾掉重覆的
								if (nIndex <= 0)
								{
									addAppCateName = addAppCateName.Replace(LinkFileInfo.ckConst_LNK_Extension, "");
									//依照連結檔的名稱來解讀
									string appName = fi.Name;
									// The lookup name removes the URL extension from the full file
									// name, while the title above removes the link extension.
									appName = appName.Replace(LinkFileInfo.ckConst_URL_Extension, "");
									string urlImageFile = Reg2Img(appName);
									//沒有相同的控圖位置秀預設圖
									if (urlImageFile == null || urlImageFile.Length == 0)
									{
										this.addApplicationActionItem(
											DefineKey.enumTabBarID.Programs,
											addAppCateName,
											addAppPath, addAppPathArg,
											ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
									}
									else
									{
										this.addApplicationActionItem(
											DefineKey.enumTabBarID.Programs,
											addAppCateName,
											addAppPath, addAppPathArg,
											ApplicationActionItem._IMAGE_TYPE.ByREG, 0, urlImageFile, false);
									}
								}
							}
						}
					}
					else if (fi.Extension == ".NetCE.exe" || 
						fi.Extension ==".exe")
					{
						//用檔名做為tile
						string tile=FileUtil.GetFileName (fi.Name);
						string fullName = fi.FullName;
						// Skips this application's own executable; other titles pass through the
						// default-title helper.
						if (!PathUtil.IsAppSelf(fullName))
						{
							tile = AppItemUtil.GetApplicationItemDefaultTitleName(tile);
							this.addApplicationActionItem(
									DefineKey.enumTabBarID.Programs,
									tile,
									fullName, null,
									ApplicationActionItem._IMAGE_TYPE.ByFile, 0, null, false);
						}
					}

				}
			}
		}
	}
}
