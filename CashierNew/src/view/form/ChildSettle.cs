/*
 * Shows a settlement report for a time range and for one cashier or all of them, and prints it.
 * initData resets the filters and calls query, which checks the range and asks HttpAction for the
 * data. The answer comes back later through showSettleAccount, which keeps it for printing and
 * hands it to the static showSettle renderer. showSettle fills two areas: a row of total tiles in
 * flSum, and a grouped list in lvRecord built from each record's JSON item array.
 */
using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.app.print;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.Properties;
using CommonLib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 结算：按时间和收银员统计（/api/StaffStat/stat），结果经 action 1 送达，可打印结算单。
    /// </summary>
    public partial class ChildSettle : BaseForm
    {
        /// <summary>
        /// Null until the first answer arrives; until then the print button shows a toast and
        /// prints nothing.
        /// </summary>
        private SettleAccountResult settleAccountResult;

        public ChildSettle()
        {
            InitializeComponent();
            Title = "结算";
            initUI();
        }

        protected override void initUI()
        {
            // The styling below runs after base.initUI, so these values are the last ones written
            // to these controls.
            base.initUI();
            new List<Control> { label1, label2, label3 }.ForEach(delegate (Control c)
            {
                c.Font = MxFont.Default.font_10px;
                c.ForeColor = MxColor.Default.text_1;
            });
            new List<Button> { btnSearch, btnPrint }.ForEach(delegate (Button btn)
            {
                btn.Font = MxFont.Default.font_10px;
                btn.ForeColor = MxColor.Default.them_main;
                btn.FlatAppearance.BorderColor = MxColor.Default.them_main;
                btn.Cursor = Cursors.Hand;
            });
            // btnSearch is restyled as a filled button with white text on the main colour, while
            // btnPrint stays outlined.
            btnSearch.BackColor = MxColor.Default.them_main;
            btnSearch.ForeColor = MxColor.Default.color_white;
            lvRecord.Font = MxFont.Default.font_10px;
        }

        /// <summary>
        /// Each show starts from today 00:00 to now for the logged-in cashier.
        /// </summary>
        protected override void initData()
        {
            cbStaff.Items.Clear();
            // The all entry is never given a UserId here; query filters by cashier only when the
            // selected UserId is above 0.
            UserInfo all = new UserInfo();
            all.Realname = "全部";
            cbStaff.Items.Add(all);
            int selected = 0;
            // Falls back to 0 when no login result or user info exists; the all entry at index 0
            // then stays selected unless a listed user has that id.
            long userId = CashierPool.loginResult?.UserInfo?.UserId ?? 0;
            if (CashierPool.userResult != null && CashierPool.userResult.UserList != null)
            {
                foreach (UserInfo user in CashierPool.userResult.UserList)
                {
                    cbStaff.Items.Add(user);
                    if (user.UserId == userId)
                    {
                        // The index of the user just added; with the all entry at 0, the third
                        // listed user sits at 3.
                        selected = cbStaff.Items.Count - 1;
                    }
                }
            }
            // The combo box shows each UserInfo by its Realname.
            cbStaff.DisplayMember = "Realname";
            cbStaff.SelectedIndex = selected;

            DateTime now = DateTime.Now;
            // Opening the form at 14:30 gives a range from 00:00:00 today to 14:30, and query runs
            // at once, so every show fetches fresh data.
            dtStart.Value = now.Date;
            dtEnd.Value = now;
            query();
        }

        private void query()
        {
            // Equal start and end times pass; only a start later than the end is refused, with a
            // toast and no request.
            if (dtStart.Value.CompareTo(dtEnd.Value) > 0)
            {
                DialogManage.getInstance().showToast("开始时间不能大于结束时间", 2);
                return;
            }
            // A null list sends no cashier filter; a one-item list restricts the query to that
            // cashier.
            List<long> userIds = null;
            UserInfo user = cbStaff.SelectedItem as UserInfo;
            if (user != null && user.UserId > 0)
            {
                userIds = new List<long> { user.UserId };
            }
            // Both bounds are sent as text in the DateTimeUtil.DATE_YMDHMS format; nothing is
            // returned here.
            HttpAction.getSettleAccount(dtStart.Value.ToString(DateTimeUtil.DATE_YMDHMS), dtEnd.Value.ToString(DateTimeUtil.DATE_YMDHMS), userIds);
        }

        [Action(action = 1)]
        public void showSettleAccount(SettleAccountResult result)
        {
            settleAccountResult = result;
            showSettle(flSum, lvRecord, result);
        }

        /// <summary>
        /// Shows the totals whose IsShow flag is set and the record groups as the settlement slip
        /// prints them: a title row, then the three-column subtitle and detail rows.
        /// </summary>
        internal static void showSettle(FlowLayoutPanel flSum, ListView lvRecord, SettleAccountResult result)
        {
            // Old tiles are copied out before Clear so that each can be disposed; Clear alone only
            // detaches them.
            List<Control> old = new List<Control>();
            foreach (Control c in flSum.Controls)
            {
                old.Add(c);
            }
            flSum.Controls.Clear();
            foreach (Control c in old)
            {
                c.Dispose();
            }
            // Both areas are emptied before the null check, so a null result leaves a blank
            // report.
            lvRecord.Items.Clear();
            if (result == null)
            {
                return;
            }
            SumInfoResult sum = result.SumInfo;
            if (sum != null)
            {
                addSum(flSum, sum.IsShowOrderAmount, "订单金额", sum.TotalOrderAmount);
                addSum(flSum, sum.IsShowCouponAmount, "优惠金额", sum.TotalCouponAmount);
                addSum(flSum, sum.IsShowRefundAmount, "退款金额", sum.TotalRefundAmount);
                addSum(flSum, sum.IsShowIncomeAmount, "实收金额", sum.TotalIncomeAmount);
                addSum(flSum, sum.IsShowPoundageAmount, "手续费", sum.TotalPoundageAmount);
                addSum(flSum, sum.IsShowSettlementAmount, "结算金额", sum.TotalSettleAmount);
                addSum(flSum, sum.IsShowChannelIncome, "渠道实收", sum.TotalChannelIncomeAmount);
                addSum(flSum, sum.IsShowChannelSettlement, "渠道结算", sum.TotalChannelSettlementAmount);
                addSum(flSum, sum.IsShowRechargeAmount, "充值金额", sum.TotalRechargeAmount);
                addSum(flSum, sum.IsShowRechargeGiftAmount, "充值赠送", sum.TotalRechargeGiftAmount);
                addSum(flSum, sum.IsShowMemberRemainAmount, "会员余额", sum.TotalMemberRemainAmount);
                // Points get no currency sign; isShow is passed as true because the flag was
                // already checked.
                if (sum.IsShowMemberRemainPoint)
                {
                    addSum(flSum, true, "会员积分", sum.TotalMemberRemainPoint, false);
                }
            }
            if (result.RecordList == null)
            {
                return;
            }
            // Repainting is suspended while the rows are added; the early return above comes
            // before BeginUpdate, so no update is left open.
            lvRecord.BeginUpdate();
            foreach (Dictionary<string, object> dic in result.RecordList)
            {
                // Records without a title are skipped entirely, even if they carry items.
                if (dic == null || !dic.ContainsKey("title"))
                {
                    continue;
                }
                // The group title row is bold and shaded, and two empty sub-items give it three
                // cells like the other rows.
                ListViewItem titleItem = new ListViewItem(Convert.ToString(dic["title"]));
                titleItem.Font = MxFont.Default.font_10px_bold;
                titleItem.BackColor = MxColor.Default.line_under;
                titleItem.SubItems.Add("");
                titleItem.SubItems.Add("");
                lvRecord.Items.Add(titleItem);
                // A group with no item key, or a null item, shows only its title row.
                if (!dic.ContainsKey("item") || dic["item"] == null)
                {
                    continue;
                }
                // The item value is turned to text and parsed, so it must be JSON array text or
                // JArray.Parse throws. Each element adds one subtitle row, followed by a row for
                // each detail.
                foreach (JToken item in JArray.Parse(dic["item"].ToString()))
                {
                    addRow(lvRecord, item["subTitle"], true);
                    if (item["detail"] != null)
                    {
                        foreach (JToken detail in item["detail"])
                        {
                            addRow(lvRecord, detail, false);
                        }
                    }
                }
            }
            lvRecord.EndUpdate();
        }

        private static void addRow(ListView lvRecord, JToken cells, bool isSubTitle)
        {
            // A missing or non-array value adds no row, so a subtitle can be dropped while its
            // details still show.
            if (cells == null || cells.Type != JTokenType.Array)
            {
                return;
            }
            JArray array = (JArray)cells;
            string[] texts = new string[3];
            // Always three cells to match the columns: ["Cash","3"] becomes Cash, 3 and an empty
            // cell, and elements past the third are ignored.
            for (int i = 0; i < 3; i++)
            {
                texts[i] = i < array.Count ? array[i].ToString() : "";
            }
            ListViewItem row = new ListViewItem(texts);
            if (isSubTitle)
            {
                row.ForeColor = MxColor.Default.text_2;
            }
            lvRecord.Items.Add(row);
        }

        private static void addSum(FlowLayoutPanel flSum, bool isShow, string title, string value, bool isMoney = true)
        {
            // Unflagged totals add nothing, so flSum holds only the flagged totals, in call order.
            if (!isShow)
            {
                return;
            }
            Label lb = new Label();
            lb.Size = new Size(120, 40);
            lb.Margin = new Padding(0, 0, 6, 4);
            lb.Font = MxFont.Default.font_10px;
            lb.ForeColor = MxColor.Default.text_1;
            lb.BackColor = MxColor.Default.line_under;
            lb.TextAlign = ContentAlignment.MiddleCenter;
            // The title and value go on two lines; a title of 实收金额 with value 12.50 shows ￥12.50
            // beneath the title, while non-money values get no sign.
            lb.Text = string.Format("{0}\n{1}{2}", title, isMoney ? "￥" : "", value);
            flSum.Controls.Add(lb);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            query();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // After the first answer, this prints the last result received, even if the filters
            // have changed since.
            if (settleAccountResult == null)
            {
                DialogManage.getInstance().showToast("请先查询结算数据", 2);
                return;
            }
            PrintHelper.getInstance().printSettlement(settleAccountResult);
        }
    }
}
