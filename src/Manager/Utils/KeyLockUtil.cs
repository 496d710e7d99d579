/*
 * Manages the hardware key locks through one shared instance that holds the current button list.
 * InitButtonLock and InitDataGrid rebuild that list from the button-lock settings and either push
 * the states to the device or show them in the grid. SaveButtonStatus takes the list back from the
 * grid and stores it in the settings file. UnlockButtonAndCanExit decides at exit whether locked
 * keys need a restart, and UnLockAllKey clears the locks on the device. SetButtonStatus uses
 * whatever list an earlier call left, so one of the others must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Manager.Button;
using AppLock.Manager.Forms.DataGridX;
using Helper.Platform;
using AppLock.Helper.Talvavel.System2;
using AppLock.Manager.Setting;

namespace Manager.Utils
{
    public class KeyLockUtil
    {
        public KeyLockUtil() { }

        static KeyLockUtil Instance = new KeyLockUtil();
        public static KeyLockUtil GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Shared by all methods and replaced by each one that builds a list. SetButtonStatus and
        /// the listed-product branch of UnlockButtonAndCanExit read it without rebuilding it.
        /// </summary>
        IList<Manager.Button.IButton> m_buttonList;


        /// <summary>
        /// 初始化 ButtonLock , 保存當前按鍵狀態到 Device 上
        /// </summary>
        public void InitButtonLock()
        {
            //     save button lock status from file to device
            Helper.Setting.AbstractSettingXml<Manager.Setting.ButtonLockSettingXml>.GetInstance().Save(false);

            //     setup button status
            m_buttonList = ButtonListHelper.GetButtonList();
            // Lock flags come from the settings file; UpdateToDevice then applies each flag to the
            // device.
            ButtonListHelper.ReloadButtonFromSetting(m_buttonList);
            foreach (Manager.Button.IButton button in m_buttonList)
            {
                button.UpdateToDevice();
            }

        }


        /// <summary>
        /// 設定 DataGrid 資料 , 把 設定檔的按鍵狀態載入，顯示到 datagrid上，但是不會儲存到設定檔 . 
        /// </summary>
        public void InitDataGrid(DataGridUserControl datagridx)
        {
            m_buttonList = Manager.Button.ButtonListHelper.GetButtonList();
            Manager.Button.ButtonListHelper.ReloadButtonFromSetting(m_buttonList);

            foreach (Manager.Button.IButton button in m_buttonList)
            {
                // LoadFromDevice runs after the settings reload, so the state it reads is what the
                // grid shows.
                button.LoadFromDevice();
                datagridx.AddButtonItem(button);
            }
            datagridx.Refresh();
            datagridx.SelectIndex = 0;
        }

        /// <summary>
        /// 檢查是否可以離開
        /// </summary>
        public Boolean UnlockButtonAndCanExit()
        {
            int requestUnlockCount = 0;
            Boolean result = true;

            // For the listed product ids, including an unknown id, locked keys are counted and
            // lead to the restart prompt. Any other id unlocks every key at once, leaves the count
            // at 0 and returns true.
            ETalvavelProductID productType = PlatformInfoHelper.GetTalvavelProductID();


            switch (productType)
            {
                case ETalvavelProductID.UnKnow:
                case ETalvavelProductID.CPT9500CE:
                case ETalvavelProductID.CPT9400CE:
                case ETalvavelProductID.CPT9600CE:
                case ETalvavelProductID.CPT9300CE:
                case ETalvavelProductID.CP30:
                case ETalvavelProductID.CP50:
                    foreach (Manager.Button.IButton button in m_buttonList)
                    {
                        if (button.Locked == true)
                        {
                            requestUnlockCount++;
                        }
                    }
                    break;
                default:
                    this.UnLockAllKey();
                    break;
            }


            // Any locked key blocks exit, and the result is false whether or not the user
            // confirms. For example, two locked keys on a listed product bring up the prompt; OK
            // unlocks them and requests a soft reset, and the method still returns false.
            if (requestUnlockCount > 0)
            {
                AppLock.Manager.Forms.MessageForm messageForm = new AppLock.Manager.Forms.MessageForm(true);
                messageForm.Text = AppLockLanguageXml.GetInstance().KeyLockForm_MSG001;//MSG_RESTART
                messageForm.Message = AppLockLanguageXml.GetInstance().KeyLockForm_MSG002;//MSG_RESTART;
                DialogResult dr = messageForm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // 進行解鎖按鍵及重開機
                    UnLockAllKey();
                    // 執行 Soft Reset
                    TalvavelSystemDLL.GetSystemDLL().SystemSoftReset();
                }
                return false;
            }

            return result;
        }

        /// <summary>
        ///  從 datagrid 取得資料並且將 按鍵狀態儲存到設定檔 ( 不會儲存到 device 上 ) 
        /// </summary>
        public void SaveButtonStatus(DataGridUserControl datagridx)
        {
            // Exceptions from reading the grid or saving are caught and discarded, so the method
            // returns normally either way.
            try
            {
                // save data from datagridview , then use save to save data to setting file.
                m_buttonList = datagridx.GetButtonItemList();

                // SaveToSetting copies the flags into the settings object first, because Save
                // writes whatever that object holds at that moment.
                ButtonListHelper.SaveToSetting(m_buttonList);
                Helper.Setting.AbstractSettingXml<Manager.Setting.ButtonLockSettingXml>.GetInstance().Save(false);
            }
            catch
            {

            }
        }

        public void UnLockAllKey()
        {
            // Builds a fresh list rather than using the grid's. Each Locked flag is set to false
            // before UpdateToDevice, so the device receives the unlocked state.
            m_buttonList = ButtonListHelper.GetButtonList();

            foreach (Manager.Button.IButton button in m_buttonList)
            {
                button.Locked = false;
                button.UpdateToDevice();
            }
        }


        /// <summary>
        /// Clears the grid and re-adds every button of the current list with the same lock flag.
        /// The change stays in memory until SaveButtonStatus reads the grid back and saves it.
        /// </summary>
        public void SetButtonStatus(DataGridUserControl datagridx , bool locked)
        {
            datagridx.Clear();
            foreach (Manager.Button.IButton button in m_buttonList)
            {
                button.Locked = locked;
                datagridx.AddButtonItem(button);
            }
            datagridx.Refresh();
            datagridx.SelectIndex = 0;
        }
    }
}
