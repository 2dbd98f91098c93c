/*
 * Handles the main window's user area and menu actions: it opens the directivity, about, settings
 * and sound-card windows, shows context menus at the cursor, tracks which menu button is selected,
 * and reveals sub-menu panels for the modules in UCLogin.Instance.clientModuleList.
 * RefreshUserPhoto builds the user badge from GlobalData.CurrentUser, and GetUserInfo refreshes
 * that object from the server with a timestamp-signed request. Sign-out clears the user and token,
 * runs the login dialog again, and on success rebuilds the menus, the badge and the usage log.
 * AtionLogTask turns the per-phone usage file into per-day durations for past days, uploads them,
 * rewrites the file with today's entries plus the new session, and then calls OpenTask, whose task
 * keeps the last entry's end time current.
 */
using Elite.galnoFen.App.Utility;
using Serilog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Main;
using Sunny.UI;
using eliteExtControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.App.Forms.Login;
using Elite.galnoFen.Business.Vo;

namespace Elite.galnoFen.App
{
    public partial class FormMain_Elite : Form
    {
        private void btnSTI_Click(object sender, EventArgs e)
        {
            // Single-instance window through the static Instance property. When it is null a new
            // form is created and shown. Otherwise the open one is restored if minimised and
            // brought to the front, so repeated clicks never stack a second copy.
            if (Directivity.FormDirectivity.Instance == null)
            {
                Directivity.FormDirectivity form = new Directivity.FormDirectivity();
                form.Show();
            }
            else
            {
                //如果窗体最小化,还原
                if (Directivity.FormDirectivity.Instance.WindowState == FormWindowState.Minimized)
                {
                    Directivity.FormDirectivity.Instance.WindowState = FormWindowState.Normal;
                }
                Directivity.FormDirectivity.Instance.BringToFront();
            }
        }

        /// <summary>
        /// These hover and leave handlers have empty bodies, so hovering the file, settings, help
        /// and user controls changes nothing.
        /// </summary>
        private void btnFile_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnFile_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btSettings_MouseHover(object sender, EventArgs e)
        {
        }

        private void btSettings_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnSettings_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnSettings_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnHelp_MouseHover(object sender, EventArgs e)
        {
        }

        private void btnHelp_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog();
        }

        private void pbUserinfo_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void pbUserinfo_MouseClick(object sender, MouseEventArgs e)
        {
            // The badge picture, the initial label and the logo share one menu. RefreshUserPhoto
            // places the label and the logo on top of pbUserinfo, so each of them needs its own
            // click handler to reach the same menu.
            ShowUserInfoMenu(sender, e);
        }

        private void lbUsername_MouseClick(object sender, MouseEventArgs e)
        {
            ShowUserInfoMenu(sender, e);
        }
        private void pbUserLogo_MouseClick(object sender, MouseEventArgs e)
        {
            ShowUserInfoMenu(sender, e);
        }

        /// <summary>
        /// 点击音频通道配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbConfiguration_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the menu. Control.MousePosition is in screen coordinates,
            // which ToolStripDropDown.Show(Point, direction) expects; e.Location would be relative
            // to the picture box.
            if (e.Button == MouseButtons.Left)
            {
                //鼠标位置显示上下文菜单
                Point pos = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                ConfigurationMenu.Show(pos, ToolStripDropDownDirection.BelowRight);
            }
        }

        /// <summary>
        /// 判断按钮是否已被选中，如果是则取消上一个选中按钮的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool ParentButtonSelected(object sender, EventArgs e)
        {
            // Keeps one selected button among the top-level menu buttons, tracked in
            // LastParentButton and kept apart from the LastSelectButton group used by
            // ButtonSelected. The sender must be a UIImageButton or the cast throws. Returns false
            // when the same button is clicked again, which lets callers skip redundant work.
            // Otherwise it deselects the previous button, selects this one and returns true.
            UIImageButton self = (UIImageButton)sender;
            if (ReferenceEquals(LastParentButton, self))
            {
                return false;
            }

            if (LastParentButton != null)
            {
                LastParentButton.Selected = false;
            }

            self.Selected = true;
            LastParentButton = self;
            return true;
        }

        /// <summary>
        /// 显示对应的子菜单
        /// </summary>
        /// <param name="mainMenuButton"></param>
        private void ShowSonMenu(string mainMenuButton)
        {
            // Only one child panel is open at a time: the previous one is hidden before the new
            // one is placed at childPoint and remembered. A caption that matches no case still
            // hides the old panel, but leaves LastChildPanel pointing at it.
            if (LastChildPanel != null)
            {
                LastChildPanel.Visible = false;
            }

            switch (mainMenuButton)
            {
                case "电声测量":
                    flpElectronSoundSon.Visible = true;
                    flpElectronSoundSon.Location = childPoint;
                    LastChildPanel = flpElectronSoundSon;
                    // Each entry panel is shown only if its module name appears in the login's
                    // module list, matched exactly and case-sensitively. Panels are only ever set
                    // visible here, never hidden, so a module that was granted earlier stays
                    // visible. Duplicate names just set the same flag twice.
                    foreach (var item in UCLogin.Instance.clientModuleList)
                    {
                        if(string.Equals(item.name,"rta"))
                        {
                            rtaPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "spl"))
                        {
                            splPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "tf"))
                        {
                            tfPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "directivity"))
                        {
                            stiPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "mic"))
                        {
                            micPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "thd"))
                        {
                            thdPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "gain"))
                        {
                            gainPanelOuter.Visible = true;
                        }
                    }
                    break;
                case "建声测量":
                    flpBuildSoundSon.Visible = true;
                    flpBuildSoundSon.Location = childPoint;
                    LastChildPanel = flpBuildSoundSon;
                    // Same module filter for the second measurement group; only the "reverb" and
                    // "sl" names reveal panels here.
                    foreach (var item in UCLogin.Instance.clientModuleList)
                    {
                        if (string.Equals(item.name, "reverb"))
                        {
                            rtPanelOuter.Visible = true;
                        }
                        if (string.Equals(item.name, "sl"))
                        {
                            slPanelOuter.Visible = true;
                        }
                    }
                    break;
                case "音质评价":
                    flpSSQE.Visible = true;
                    flpSSQE.Location = childPoint;
                    LastChildPanel = flpSSQE;
                    foreach (var item in UCLogin.Instance.clientModuleList)
                    {
                        if (string.Equals(item.name, "ssqeSon"))
                        {
                            panelSSQEOuter.Visible = true;
                        }
                    }
                    break;
                case "噪声测量":
                    flpNoise.Visible = true;
                    flpNoise.Location = childPoint;
                    LastChildPanel = flpNoise;
                    // The noise group uses its own module names, "noiseRta" and "noiseSpl", which
                    // reveal the second RTA and SPL panels rather than the ones in the first
                    // group.
                    foreach (var item in UCLogin.Instance.clientModuleList)
                    {
                        if (string.Equals(item.name, "noiseRta"))
                        {
                            panelRTA2.Visible = true;
                        }
                        if (string.Equals(item.name, "noiseSpl"))
                        {
                            panelSPL2.Visible = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 判断按钮是否已被选中，如果是则取消上一个选中按钮的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private bool ButtonSelected(object sender, EventArgs e)
        {
            // Same selection logic as ParentButtonSelected, but for a separate group tracked in
            // LastSelectButton. A child button and a parent button can therefore both be selected
            // at once.
            UIImageButton self = (UIImageButton)sender;
            if (ReferenceEquals(LastSelectButton, self))
            {
                return false;
            }

            if (LastSelectButton != null)
            {
                LastSelectButton.Selected = false;
            }

            self.Selected = true;
            LastSelectButton = self;
            return true;
        }

        private void ShowUserInfoMenu(object sender,MouseEventArgs e)
        {
            // Left click only, positioned at the screen cursor for the same reason as the
            // configuration menu.
            if (e.Button == MouseButtons.Left)
            {
                //鼠标位置显示上下文菜单
                Point pos = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                UserContextMenu.Show(pos, ToolStripDropDownDirection.BelowRight);
            }
        }

        private void pbUserinfo_MouseLeave(object sender, EventArgs e)
        {
        }

        private void miUserinfo_Click(object sender, EventArgs e)
        {
            FormUserInfo form = new FormUserInfo();
            // The user-info form fetches its own data first; if that fetch reports failure, the
            // dialog is never shown. The badge is rebuilt only when the dialog closes with OK,
            // because only then could the name or photo colour have changed.
            if (!form.GetUserInfo())
            {
                return;
            }

            if (form.ShowDialog() == DialogResult.OK)
            {
                RefreshUserPhoto();
            }
            form.Dispose();
        }

        private void RefreshUserPhoto()
        {
            try
            {
                //取得每个用户名首字符，显示头像
                lbUsername.Text = Elite.galnoFen.App.Utility.GlobalData.CurrentUser.Name.Trim().Substring(0, 1);
                //设置图标透明背景
                lbUsername.Parent = pbUserinfo;
                // Centres the initial inside the badge picture. For example, a 40-pixel-wide badge
                // and a 14-pixel-wide measured text give x = (40 - 14) / 2 = 13.
                Size sz = TextRenderer.MeasureText(lbUsername.Text, lbUsername.Font);
                lbUsername.Location = new Point((pbUserinfo.Size.Width - sz.Width) / 2, (int)(pbUserinfo.Size.Height - sz.Height) / 2);
                //共用一张图片，调整到合适的位置显示
                pbUserLogo.Location = new Point((pbUserinfo.Size.Width - pbUserLogo.Width) / 2, (int)(pbUserinfo.Size.Height - pbUserLogo.Height) / 2);
                // The logo gets the same centring formula and is re-parented onto pbUserinfo, so
                // its coordinates are relative to the badge rather than to the form.
                pbUserLogo.Parent = pbUserinfo;
                //更新图标
                pbUserinfo.Image = Business.Tools.ResizeImage(imageList[Elite.galnoFen.App.Utility.GlobalData.CurrentUser.PhotoColor], pbUserinfo.Size);
                //升级按钮显示
                if (Elite.galnoFen.App.Utility.GlobalData.CurrentUser.Type == Common.ExtentMethod.ToInt(EnumUserType.Normal))
                {
                    // Only EnumUserType.Normal (a formal user) hides the upgrade button; every other type sees it.
                    // lbVersionTil is hidden either way.
                    lbVersionTil.Visible = false;
                    // The badge image is picked from imageList by CurrentUser.PhotoColor, so that
                    // value must be a valid key there or the lookup fails and the catch below logs
                    // it.
                    btnUpgradeUse.Visible = false;
                }
                else
                {
                    lbVersionTil.Visible = false;
                    btnUpgradeUse.Visible = true;
                }
            }
            catch (Exception e)
            {
                // Only e.Message is logged, not the stack trace.
                Log.Error("刷新用户图标失败" + e.Message);
            }
        }

        public void ShowUpdateStatus(bool flag)
        {
            // The red dot and the update button share one visibility flag. The dot is re-parented
            // onto the badge, resized to its own size, and pinned to the badge's top-right corner.
            // With a 40-pixel badge and a 10-pixel dot, x = 40 - 10 = 30 and y = 0.
            pbRedDot.Visible = flag;
            btnUpdate.Visible = flag;
            pbRedDot.Parent = pbUserinfo;
            pbRedDot.Image = Business.Tools.ResizeImage(pbRedDot.Image, pbRedDot.Size);
            pbRedDot.Location = new Point(pbUserinfo.Width - pbRedDot.Width, 0);
        }

        private void miSignOut_Click(object sender, EventArgs e)
        {
            FormMessage form = new FormMessage("温馨提示", "确定要退出登录么?");
            form.ShowDialog();
            // Sign-out goes ahead only when the confirmation form's IsAccessible is true after the
            // dialog closes; otherwise nothing changes.
            if (!form.IsAccessible)
            {
                return;
            }

            Hide();
            IsFormClose();

            // The user and the token are cleared before the login dialog opens. If the OpenTask
            // job runs meanwhile, it sees a null CurrentUser and returns without touching any
            // file.
            GlobalData.CurrentUser = null;
            GlobalData.CurrentUserToken = null;
            Common.TaskHelper.CloseAllTask();
            FormLogin f = new FormLogin();
            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                // The module list is read from module.elite under CapturePath only when the login
                // left it empty. The JSON arrives through the ref apikey; with no readable file the
                // list stays empty.
                if (UCLogin.Instance.clientModuleList.Count <= 0)
                {
                    string apikey = null;
                    string filePath = GlobalConfig.instance.CapturePath + "\\module.elite";
                    LoginProcess.Instance.GetFunctionalModule(filePath, ref apikey);
                    UCLogin.Instance.clientModuleList = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<Business.Vo.ClientModuleVo>>(apikey ?? "[]");
                }
                // Order after a successful login: menus are rebuilt from the module list loaded
                // just above, the badge is redrawn for the new user, the window comes back, and
                // only then does the usage log start for the new phone.
                initializationMenu();
                ShowMenu();
                f.Dispose();
                RefreshUserPhoto();
                Show();
                // The usage log of the new login starts again.
                AtionLogTask();
            }
            else
            {
                f.Dispose();
                // A cancelled or failed login closes the main form instead of showing it again.
                Close();
            }

        }

        private void miChangePassword_Click(object sender, EventArgs e)
        {
            FormChangePassword form = new FormChangePassword();
            // The OK branch is empty, so the dialog result is ignored and the form is disposed
            // either way.
            if (form.ShowDialog() == DialogResult.OK)
            {

            }
            form.Dispose();
        }

        private void lbWeChat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormContactUs form = new FormContactUs();
            form.ShowDialog();
            form.Dispose();
        }

        private void linkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address with Process.Start, which hands it to the system's default
            // handler, normally the browser.
            System.Diagnostics.Process.Start("https://www.zhihu.com/column/c_0000000000000000000");
        }

        private void btnChannelSetting_Click(object sender, EventArgs e)
        {
            Elite.galnoFen.App.Setting.SoundCardCheckForm form = new Elite.galnoFen.App.Setting.SoundCardCheckForm();
            // The channel form opens only after the sound-card check dialog returns OK, so a
            // cancelled check skips channel setup.
            if (form.ShowDialog() == DialogResult.OK)
            {
                Elite.galnoFen.App.Setting.SoundCardForm frm = new Elite.galnoFen.App.Setting.SoundCardForm();
                frm.ShowDialog();
            }
        }

        private void btnParamSetting_Click(object sender, EventArgs e)
        {
            DlgSettings dlg = new DlgSettings();
            dlg.ShowDialog();
        }

        private void miWeb_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.acoustic-vendor.example/c/contact");
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog();
        }

        public bool GetUserInfo()
        {
            // The request is signed: one timestamp feeds both the Timestamp field and GetSign,
            // together with the phone and the session token. CurrentUser must therefore be
            // non-null before calling. The agent id comes from the service itself.
            Business.WebApi.UserService service = new Business.WebApi.UserService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timeStamp = Business.Tools.GetTimeStamp();
            Business.Dto.GetUserInfoDto dto = new Business.Dto.GetUserInfoDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timeStamp,
                Sign = Business.Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = service.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId
            };
            var response = service.GetUserInfo(dto);
            // A null response means no answer at all and is treated as a network error without
            // logging. The method returns true only on HTTP OK with an application code of C200.
            if (response == null)
            {
                MessageForm.Show("网络异常，请稍后重试!", false);
                return false;
            }

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                Business.Vo.ApiResult<Business.Vo.UserInfo> apiResult = Newtonsoft.Json.JsonConvert.DeserializeObject<Business.Vo.ApiResult<Business.Vo.UserInfo>>(response.Content);
                // An HTTP success can still carry an application error. Only C200 copies the
                // returned fields into CurrentUser; any other code shows the server's message and
                // returns false.
                if (apiResult.Code == Code.C200)
                {
                    Business.Vo.UserInfo NewInfo = apiResult.Data;
                    // Only these seven fields are overwritten, in place on the shared CurrentUser.
                    // Phone, ChildUnitId and the rest keep their login values.
                    GlobalData.CurrentUser.Name = NewInfo.Name;
                    GlobalData.CurrentUser.Company = NewInfo.Company;
                    GlobalData.CurrentUser.Type = NewInfo.Type;
                    GlobalData.CurrentUser.moneyQrCode = NewInfo.moneyQrCode;
                    GlobalData.CurrentUser.contactQrCode = NewInfo.contactQrCode;
                    GlobalData.CurrentUser.PhotoColor = NewInfo.PhotoColor;
                    GlobalData.CurrentUser.AmountTotal = NewInfo.AmountTotal;
                }
                else
                {
                    MessageForm.Show(apiResult.Message, false);
                    Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + apiResult.Message);
                    return false;
                }
            }
            else
            {
                MessageForm.Show("网络异常，请稍后重试!", false);
                // Logs the innermost available error: the inner exception's message when present,
                // otherwise the response's ErrorMessage.
                Log.Error("FormUserInfo.cs/btnCommit_Click() Error:" + (response.ErrorException?.InnerException?.Message ?? response.ErrorMessage));
                return false;
            }

            return true;
        }

        private void btnUpgradeUse_Click(object sender, EventArgs e)
        {
            // The server is asked again only when the contact QR code is missing or empty, or
            // AmountTotal is 0. If that refresh fails, the upgrade window is not opened.
            if (GlobalData.CurrentUser.contactQrCode == null || GlobalData.CurrentUser.contactQrCode == "" || GlobalData.CurrentUser.AmountTotal == 0)
            {
                if (!GetUserInfo())
                {
                    return;
                }
            }
            FormUserUpgrade_Elite userUpgrade = new FormUserUpgrade_Elite();
            userUpgrade.ContactQRUrl = GlobalData.CurrentUser.contactQrCode;
            // The upgrade window's ChangeText event redraws the badge. A change of user type then
            // also updates the upgrade button's visibility through RefreshUserPhoto.
            userUpgrade.ChangeText += ChangeTextUserInfo;
            userUpgrade.ShowDialog();
        }

        private void ChangeTextUserInfo()
        {
            RefreshUserPhoto();
        }

        #region > 操作记录 <

        /// <summary>
        /// 操作记录上传
        /// </summary>
        public async void AtionLogTask()
        {
            try
            {
                // With no user, an empty UserInfo is created so the property reads below don't
                // throw on a null object.
                if (GlobalData.CurrentUser == null)
                {
                    GlobalData.CurrentUser = new UserInfo();
                }

                // The file text is the usage log stored for this phone. Blank or whitespace text
                // starts a fresh log holding only the session built below.
                string jsonUpload = Common.ActionLogHelper.GetJsonFile(GlobalData.CurrentUser.Phone);

                DateTime timeTemp = DateTime.Now;
                // Entry for the current session: it starts now with LoginNum 1, and its end times
                // are left unset. OpenTask later writes TotalDurationEndTime.
                Business.Model.ActionLogList item = new Business.Model.ActionLogList
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    UnitId = "YOUR_UNIT_ID",
                    Hardware = new Common.ComputerInfoQuery().GetComputerSerialNo(),
                    DateDay = timeTemp.ToString("yyyy-MM-dd"),
                    TotalDurationStartTime = timeTemp.ToString("yyyy-MM-dd HH:mm:ss"),
                    LoginNum = 1,
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                };

                if (string.IsNullOrWhiteSpace(jsonUpload))
                {
                    List<Business.Model.ActionLogList> actionLogListTemp = new List<Business.Model.ActionLogList>();
                    actionLogListTemp.Add(item);
                    Business.Model.ActionLog actionLogTemp = new Business.Model.ActionLog
                    {
                        ActionLogLists = actionLogListTemp
                    };

                    Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLogTemp);
                }
                else
                {
                    List<Business.Dto.AddActionlogDto.ActionlogListDto> actionlogLists = new List<Business.Dto.AddActionlogDto.ActionlogListDto>();
                    Business.Model.ActionLog actionLog = Newtonsoft.Json.JsonConvert.DeserializeObject<Business.Model.ActionLog>(jsonUpload);

                    //list分组
                    List<IGrouping<string, Business.Model.ActionLogList>> listTemp = actionLog.ActionLogLists.Where(x => x.DateDay != DateTime.Now.ToString("yyyy-MM-dd")).GroupBy(x => x.DateDay).ToList();
                    // Past-day entries are uploaded only if at least one exists. Entries dated
                    // today are never grouped, so a session still in progress is never sent.
                    if (listTemp.Count() >= 1)
                    {
                        foreach (var item2 in listTemp)
                        {
                            string keyDateDay = item2.Key;
                            List<Business.Model.ActionLogList> groupItem = item2.ToList();

                            // LoginNum for a past day is the number of entries stored for it. For
                            // example, three entries of 10 minutes each give LoginNum 3 and
                            // TotalTime 1800.
                            int loginNum = groupItem.Count();
                            int totalTime = 0, splTime = 0, rtaTime = 0, tfTime = 0, reverbTime = 0,
                                thdTime = 0, stiTime = 0, micTime = 0, directivityTime = 0;
                            foreach (Business.Model.ActionLogList item2Inner in groupItem)
                            {
                                // Convert.ToDateTime(null) returns DateTime.MinValue, so an unset
                                // time becomes MinValue. Each module's pair is summed on its own;
                                // text that doesn't parse throws, and the outer catch then
                                // recreates the file.
                                DateTime startTime = Convert.ToDateTime(item2Inner.TotalDurationStartTime);
                                DateTime endTime = Convert.ToDateTime(item2Inner.TotalDurationEndTime);
                                totalTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.SplStartTime);
                                endTime = Convert.ToDateTime(item2Inner.SplEndTime);
                                splTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.RtaStartTime);
                                endTime = Convert.ToDateTime(item2Inner.RtaEndTime);
                                rtaTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.TfStartTime);
                                endTime = Convert.ToDateTime(item2Inner.TfEndTime);
                                tfTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.ReverbStartTime);
                                endTime = Convert.ToDateTime(item2Inner.ReverbEndTime);
                                reverbTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.ThdStartTime);
                                endTime = Convert.ToDateTime(item2Inner.ThdEndTime);
                                thdTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.StiStartTime);
                                endTime = Convert.ToDateTime(item2Inner.StiEndTime);
                                stiTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.MicStartTime);
                                endTime = Convert.ToDateTime(item2Inner.MicEndTime);
                                micTime += DurationSeconds(startTime, endTime);

                                startTime = Convert.ToDateTime(item2Inner.DirectivityStartTime);
                                endTime = Convert.ToDateTime(item2Inner.DirectivityEndTime);
                                directivityTime += DurationSeconds(startTime, endTime);
                            }

                            // Hardware is taken from the first entry of the day's group. The phone
                            // and child unit come from the current user, not from the stored
                            // entries.
                            Business.Dto.AddActionlogDto.ActionlogListDto actionlogListDtoTemp = new Business.Dto.AddActionlogDto.ActionlogListDto
                            {
                                Phone = GlobalData.CurrentUser.Phone,
                                UnitId = "YOUR_UNIT_ID",
                                Hardware = item2.First().Hardware,
                                DateDay = keyDateDay,
                                LoginNum = loginNum,
                                TotalTime = totalTime,
                                SplTime = splTime,
                                RtaTime = rtaTime,
                                TfTime = tfTime,
                                ReverbTime = reverbTime,
                                ThdTime = thdTime,
                                StiTime = stiTime,
                                MicTime = micTime,
                                DirectivityTime = directivityTime,
                                Remark = "",
                                ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                            };
                            actionlogLists.Add(actionlogListDtoTemp);

                        }

                        // The upload request is signed the same way as in GetUserInfo: one
                        // timestamp feeds both the field and the signature.
                        string timeStamp = Business.Tools.GetTimeStamp();
                        Business.WebApi.UserService service = new Business.WebApi.UserService(MyConfigHelper.GetAppConfig("ServerApi"));
                        Business.Dto.AddActionlogDto reqDto = new Business.Dto.AddActionlogDto
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            Timestamp = timeStamp,
                            Sign = Business.Tools.GetSign(timeStamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                            UnitId = "YOUR_UNIT_ID",
                            actionlogList = actionlogLists,
                            AgentId = service.GetAgentID(),
                            ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                        };

                        // Awaited, so the window stays responsive. Any exception still lands in
                        // the outer catch of this async void method.
                        var response = await service.AddOperatingDuration(reqDto);
                        if (response == null)
                        {
                            // This message box only reports the missing answer; the else branch
                            // below still logs it and keeps the file.
                            System.Windows.Forms.MessageBox.Show("网络异常，请稍后重试!");
                        }

                        //更新本地文件，替换掉之前上传成功的数据
                        if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // Today's entries are counted after a successful upload; they decide
                            // whether the file is trimmed or started over.
                            IEnumerable<Business.Model.ActionLogList> listToday = actionLog.ActionLogLists.Where(x => x.DateDay.Equals(DateTime.Now.ToString("yyyy-MM-dd")));
                            if (listToday.Count() >= 1)//说明今天有数据，把已有的写回去，并追加本次登录
                            {
                                // After a successful upload only today's entries are kept, and the
                                // current session is appended after them.
                                actionLog.ActionLogLists = listToday.ToList();
                                // Today's entries are numbered in order, so the new session's
                                // LoginNum is one past the number already kept for today. For
                                // example, two kept entries give 3.
                                item.LoginNum = actionLog.ActionLogLists.Count + 1;
                                actionLog.ActionLogLists.Add(item);
                                Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                            }
                            else//如果今天没有数据，则新增一条，写入本地
                            {
                                // Before the new log is written, the phone's file is first cleared
                                // through SaveJson with an empty string.
                                Common.ActionLogHelper.SaveJson(GlobalData.CurrentUser.Phone, "");
                                List<Business.Model.ActionLogList> actionLogListTemp = new List<Business.Model.ActionLogList>();
                                actionLogListTemp.Add(item);
                                Business.Model.ActionLog actionLogTemp = new Business.Model.ActionLog
                                {
                                    ActionLogLists = actionLogListTemp
                                };
                                Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLogTemp);
                            }
                        }
                        else
                        {
                            // With no answer or any other status the past days stay in the file,
                            // so they are sent again on the next run; this session is appended.
                            Log.Error(string.Format("FormMain.cs/AtionLogTask() UploadError: code:{0} message:{1}", response?.StatusCode, response?.ErrorMessage));
                            // Only entries dated today are counted, because item.DateDay is always
                            // today; past-day entries still waiting in the file don't raise the
                            // number.
                            item.LoginNum = actionLog.ActionLogLists.Count(x => x.DateDay == item.DateDay) + 1;
                            actionLog.ActionLogLists.Add(item);
                            Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                        }
                    }
                    else
                    {
                        // No past-day entries exist here, so every stored entry is from today and
                        // the whole count plus one gives this session's number.
                        int loginNum = actionLog.ActionLogLists.Count() + 1;
                        item.LoginNum = loginNum;
                        actionLog.ActionLogLists.Add(item);
                        Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                    }
                }
            }
            catch (Exception err)
            {
                // The full exception is logged, then a fresh file is created for the phone, which
                // drops whatever the old file held.
                Log.Error(string.Format("FormMain.cs/AtionLogTask() Error:{0}", err));

                //如果捕获到异常，则创建一个新的空日志文件
                Business.RecordOperationDurationHelper.CreateNewFile(GlobalData.CurrentUser.Phone);
            }

            // Runs after both the success and the error path, so the end-time task is set up even
            // when the upload or the file handling failed.
            OpenTask();
        }

        public void OpenTask()
        {
            // The job is registered with TaskHelper under the name "FormMainAtionLog", with
            // TaskCreationOptions.None and 10000. Each run updates only the last entry in the
            // file.
            Common.TaskHelper.CreateTaskOne("FormMainAtionLog", () =>
            {
                try
                {
                    if (GlobalData.CurrentUser == null)
                    {
                        return;
                    }
                    // The whole log is read back from the file on each run. An empty list makes
                    // Last() throw, and the catch below then recreates the file.
                    Business.Model.ActionLog actionLog = Business.RecordOperationDurationHelper.ReadFileAsObject(GlobalData.CurrentUser.Phone);
                    Business.Model.ActionLogList item = actionLog.ActionLogLists.Last();
                    // While the last entry is dated today, only its end time moves forward to the
                    // current moment.
                    if (item.DateDay.Equals(DateTime.Now.ToString("yyyy-MM-dd")))
                    {
                        item.TotalDurationEndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        //每天0点变化的时候：在昨天的日志上添加当天最后一分钟，并新建当天date类的日志添加到文件里
                        DateTime oldParseTime = DateTime.Now;
                        // When the day has changed, the last entry is closed at 23:59:59 of the
                        // day before today. A new entry is then appended that starts now with
                        // LoginNum 1, so each day keeps its own entries for the per-day upload.
                        item.TotalDurationEndTime = oldParseTime.AddDays(-1).ToString("yyyy-MM-dd") + " 23:59:59";
                        Business.Model.ActionLogList itemNew = new Business.Model.ActionLogList
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            UnitId = "YOUR_UNIT_ID",
                            Hardware = new Common.ComputerInfoQuery().GetComputerSerialNo(),
                            DateDay = oldParseTime.ToString("yyyy-MM-dd"),
                            TotalDurationStartTime = oldParseTime.ToString("yyyy-MM-dd HH:mm:ss"),
                            LoginNum = 1,
                            ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                        };
                        actionLog.ActionLogLists.Add(itemNew);
                    }
                    // The updated log is written back to the phone's file, replacing the earlier
                    // contents.
                    Business.RecordOperationDurationHelper.SerializeObjectSaveJson(GlobalData.CurrentUser.Phone, actionLog);
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("FormMain.cs/AtionLogTask()TaskHelper() Error:{0}", ex));

                    //如果获取文件失败则，则创建一个新的空的文件
                    try
                    {
                        // Recreating the file has its own catch: a failure here, such as a null
                        // CurrentUser after sign-out, is logged only and does not escape the task.
                        Business.RecordOperationDurationHelper.CreateNewFile(GlobalData.CurrentUser.Phone);
                    }
                    catch(Exception e2)
                    {
                        Log.Error(string.Format("FormMain.cs/AtionLogTask()TaskHelper() Error:{0}", e2));
                    }
                }

            }, TaskCreationOptions.None, 10000);
        }

        /// <summary>
        /// Whole seconds between two times, with fractions cut off. For example, 10:00:00 to
        /// 10:05:30.9 gives 330. An end before the start gives 0.
        /// </summary>
        private static int DurationSeconds(DateTime startTime, DateTime endTime)
        {
            // A missing end time (DateTime.MinValue) counts as 0 seconds.
            return endTime < startTime ? 0 : (int)endTime.Subtract(startTime).TotalSeconds;
        }

        #endregion
    }
}
