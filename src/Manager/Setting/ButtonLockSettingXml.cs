using System;
using Helper.Setting;
using Helper.Info;
using Licensing;

namespace Manager.Setting
{
	/// <summary>
	/// Concrete setting that passes itself as T, so GetInstance returns this type and caches it
	/// under typeof(ButtonLockSettingXml).
	/// </summary>
	[Serializable]
	public class ButtonLockSettingXml : Helper.Setting.AbstractSettingXml<ButtonLockSettingXml>
	{
		/// <summary>
		/// Root element name the serializer writes; used to recognise an exported file.
		/// </summary>
		public const string XML_TAG_GLOBAL = "ButtonLockSettingXml";

		#region コンストラクタ
		/// <summary>
		/// Public parameterless constructor, required by the new() constraint and by
		/// Activator.CreateInstance in GetInstance.
		/// </summary>
		public ButtonLockSettingXml()
		{
		}
		#endregion

		#region データ保存場所指定

		public override string GetDefaultName()
		{
			return StringTable.Get(18402);
		}

		/// <summary>
		/// V1.5よりデフォルトパスをAppSettingディレクトリに変更しています
		/// </summary>
		/// <returns></returns>
		public override string GetDefaultData()
		{
            // Embedded resource used as the fallback on first load. ImportData and ResetToDefault
            // throw if it is null.
            return AppLock.Properties.Resources.ButtonLockSetting;
        }

        public override string GetDefaultPath()
        {
            // A blank value here makes GetLocalFile use the application folder instead.
            return DefineKey.DefaultAppSettingsDirectory;
        }


        #endregion

        #region プロパティ

 		/// <summary>
		/// ボタンロック  左スキャンキー
		/// </summary>
		/// <returns></returns>
        public bool LockedLeftScan
        {
            // Each flag is false until loading sets it from the file or the default data. Public
            // get/set lets the XML save and load round-trip it.
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  右スキャンキー
		/// </summary>
		/// <returns></returns>
        public bool LockedRightScan
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  ボリュームアップキー
		/// </summary>
		/// <returns></returns>
        public bool LockedVolumeUp
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  ボリュームダウンキー
		/// </summary>
		/// <returns></returns>
        public bool LockedVolumeDown
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  スキャンキー
		/// </summary>
		/// <returns></returns>
        public bool LockedScan
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  カメラキー
		/// </summary>
		/// <returns></returns>
        public bool LockedCamera
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  アプリケーションキー
		/// </summary>
		/// <returns></returns>
        public bool LockedApplication
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  通話ボタン
		/// </summary>
		/// <returns></returns>
        public bool LockedSend
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  終話ボタン
		/// </summary>
		/// <returns></returns>
        public bool LockedEnd
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  機能キー
		/// </summary>
		/// <returns></returns>
        public bool LockedFn
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  Alphaキー
		/// </summary>
		/// <returns></returns>
        public bool LockedAlpha
        {
            get;
            set;
        }

		/// <summary>
		/// ボタンロック  OKキー
		/// </summary>
		/// <returns></returns>
        public bool LockedOK
        {
            get;
            set;
        }

		#endregion
	}
}
