using CashierNew.application.app.attribute;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.model.result;
using CashierNew.application.view.dialog;
using CashierNew.Properties;
using System;
using System.Windows.Forms;

namespace CashierNew.application.view.form
{
    /// <summary>
    /// 次卡核销记录页：列出 CashierPool.timesCardData 这张次卡的核销记录
    /// </summary>
    public partial class ChildMemberTimesCardRecord : BaseForm
    {
        public const int QUERY_RESULT = 1001;
        private const int PAGE_COUNT = 20;
        private int index = 1;
        private int totalPage = 1;

        public ChildMemberTimesCardRecord()
        {
            InitializeComponent();
            initUI();
        }

        protected override void initUI()
        {
            base.initUI();
            this.Title = "次卡核销记录";
            lbCard.ForeColor = MxColor.Default.text_1;
            lbTips.ForeColor = MxColor.Default.text_2;
            lbPage.ForeColor = MxColor.Default.text_2;
        }

        protected override void initData()
        {
            TimesCardData card = CashierPool.timesCardData;
            lbCard.Text = card == null ? "" : card.Title;
            lvRecord.Items.Clear();
            index = 1;
            totalPage = 1;
            refreshPage();
            query(1);
        }

        private void query(int page)
        {
            TimesCardData card = CashierPool.timesCardData;
            if (card == null)
            {
                return;
            }
            VerifyTimesRecord record = new VerifyTimesRecord();
            record.MemberId = card.MemberId > 0 ? card.MemberId : (CashierPool.CUR_MEMBER == null ? 0 : CashierPool.CUR_MEMBER.MemberId);
            record.CardInfoId = card.CardInfoId;
            record.SystemType = card.SystemType;
            record.WxCardCode = card.WxCardCode;
            record.Type = "";
            record.StartTime = "";
            record.EndTime = "";
            HttpAction.queryMeasuredCardRecord(record, page, PAGE_COUNT);
        }

        [Action(action = QUERY_RESULT)]
        public void queryResult(VerifyTimesRecordResult result)
        {
            lvRecord.BeginUpdate();
            lvRecord.Items.Clear();
            if (result != null && result.RecordList != null)
            {
                foreach (TimesCardRecordData data in result.RecordList)
                {
                    string unit = string.IsNullOrEmpty(data.Unit) ? "次" : data.Unit;
                    ListViewItem item = new ListViewItem(data.CreateTime);
                    item.SubItems.Add(data.TypeText);
                    item.SubItems.Add(string.Format("{0}{1}", data.Num, unit));
                    item.SubItems.Add(data.IsInfinite == 1 ? "不限" : string.Format("{0}{1}", data.RemainTimes, unit));
                    item.SubItems.Add(data.ShopName);
                    item.SubItems.Add(string.IsNullOrEmpty(data.Realname) ? data.Username : data.Realname);
                    item.SubItems.Add(data.FromTypeText);
                    item.Tag = data;
                    lvRecord.Items.Add(item);
                }
            }
            lvRecord.EndUpdate();
            index = result != null && result.Index > 0 ? result.Index : 1;
            int total = result == null ? 0 : result.TotalCount;
            totalPage = Math.Max(1, (total + PAGE_COUNT - 1) / PAGE_COUNT);
            lbTips.Text = lvRecord.Items.Count == 0 ? "暂无核销记录" : "双击记录查看详情并补打小票";
            refreshPage();
        }

        private void refreshPage()
        {
            lbPage.Text = string.Format("第{0}/{1}页", index, totalPage);
            btnPrev.Enabled = index > 1;
            btnNext.Enabled = index < totalPage;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (index > 1)
            {
                query(index - 1);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (index < totalPage)
            {
                query(index + 1);
            }
        }

        private void lvRecord_ItemActivate(object sender, EventArgs e)
        {
            if (lvRecord.SelectedItems.Count == 0)
            {
                return;
            }
            new CardDetailDialog().show(null, (TimesCardRecordData)lvRecord.SelectedItems[0].Tag);
        }
    }
}
