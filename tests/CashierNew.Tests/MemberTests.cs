/*
 * Drives the cashier client's member features end to end. Each test calls HttpAction or
 * MemberController the way a page would, then polls until the expected effect shows, either in the
 * client's shared state (CashierPool, the current child form, open dialogs, toasts) or in the
 * server's admin "state". Most tests first issue a card to a freshly numbered phone through
 * issueMember, so the member they work on carries nothing from other tests. Private controls and
 * handlers are reached by reflection: field climbs base types, click invokes the button's own
 * _Click method, and setText writes whichever Text property the control declares. Calls that may
 * open a modal dialog are posted with BeginInvoke so the test thread is not blocked, while other
 * calls run on the UI thread through client.OnUi, and tests that open pages return to HostForm in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CashierNew.application.app.controller;
using CashierNew.application.app.manage;
using CashierNew.application.app.network;
using CashierNew.application.model;
using CashierNew.application.model.data;
using CashierNew.application.view.dialog;
using CashierNew.application.view.form;
using CashierNew.application.view.widget;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CashierNew.Tests
{
    /// <summary>
    /// The member tab, member detail and the member dialogs, through MemberController and
    /// the HttpAction member calls as the pages make them, against the server stand-in. Each test
    /// issues an entity card to a fresh phone number, so it has a member of its own.
    /// </summary>
    [Collection("client")]
    public class MemberTests
    {
        /// <summary>
        /// Used for every reflective lookup, so public, private, static and instance members are
        /// all found.
        /// </summary>
        private const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        /// <summary>
        /// Wallet pay password that members are issued with by default; spends by hand pass it
        /// back, and the refusal test uses a different one to get the password error.
        /// </summary>
        private const string PWD = "135790";

        /// <summary>
        /// Seed for unique phone numbers, taken from the clock so that separate runs don't reuse
        /// members; the seed is below 10^7, so it fits the eight padded digits.
        /// </summary>
        private static long phoneSeq = DateTime.Now.Ticks % 10000000;

        /// <summary>
        /// Shared fixture that owns the UI thread, the logins and the server's admin calls.
        /// </summary>
        private readonly ClientFixture client;

        public MemberTests(ClientFixture client)
        {
            this.client = client;
            // Every test starts from a reset client and a fresh admin login; the wait below keeps
            // a test from starting before the permission list that verifyUserPermission consults
            // has arrived.
            client.Reset();
            client.Login("admin");
            ClientFixture.waitFor(() => CashierPool.permissionResult != null, 8000, "no permission list");
        }

        // ---- helpers ----

        private static object field(object inst, string name)
        {
            // Passing a Type reads a static field of that type; anything else reads an instance
            // field of the object's runtime type.
            Type t = inst as Type ?? inst.GetType();
            FieldInfo f = t.GetField(name, ALL);
            // A base class's private field is found only on that class.
            while (f == null)
            {
                // Climbs until some class declares the name; if none does, t becomes null past
                // object and the next lookup throws, which fails the test.
                t = t.BaseType;
                f = t.GetField(name, ALL);
            }
            // A static field is read with a null target.
            return f.GetValue(inst is Type ? null : inst);
        }

        /// <summary>Runs a call on the UI thread without waiting: it may open a modal dialog.</summary>
        private void post(Action a)
        {
            // BeginInvoke returns at once, so a ShowDialog inside the action doesn't block the
            // test thread, which then finds the dialog with waitDialog or until.
            client.Host.BeginInvoke(a);
        }

        /// <summary>
        /// Same eight-second wait as ClientFixture.waitFor, but a timeout is rethrown with the
        /// visible toasts, the current child form and the names of all visible forms, to show where
        /// the client ended up.
        /// </summary>
        private void until(Func<bool> cond, string message)
        {
            try
            {
                ClientFixture.waitFor(cond, 8000, message);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException(message + "; toasts: " + toasts() + "; child: " + MxUiManage.getInstance().currChildForm?.GetType().Name + "; forms: " + client.OnUi(() => string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name))));
            }
        }

        /// <summary>
        /// Polls for the last visible open form of type T; the lookup runs on the UI thread because
        /// Application.OpenForms and the forms' Visible belong to it.
        /// </summary>
        private T waitDialog<T>() where T : Form
        {
            T d = null;
            try
            {
                // d is assigned inside the condition, so the form found on the last poll is the
                // one returned.
                ClientFixture.waitFor(() => (d = client.OnUi(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible))) != null, 8000, "no " + typeof(T).Name);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("no " + typeof(T).Name + "; toasts: " + toasts() + "; forms: " + client.OnUi(() => string.Join(",", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name))));
            }
            return d;
        }

        /// <summary>
        /// Every text the shared toast shows from now on (one toast is reused, so a later message
        /// replaces an earlier one on screen).
        /// </summary>
        private List<string> watchToasts()
        {
            // seen is filled by TextChanged handlers on the UI thread and read from the test
            // thread, so both sides lock it.
            List<string> seen = new List<string>();
            client.OnUi(() =>
            {
                // The current form's toast: one shown over another form is replaced at the next toast.
                DialogManage.getInstance().showToast(".", 1);
                Control toast = (Control)field(DialogManage.getInstance(), "toast");
                // Every control in the toast's tree is hooked, since the message may sit in a
                // child control rather than the toast itself.
                foreach (Control c in all(toast))
                {
                    c.TextChanged += (o, e) => { lock (seen) { seen.Add(((Control)o).Text); } };
                }
            });
            return seen;
        }

        private static bool saw(List<string> seen, string text)
        {
            lock (seen)
            {
                // Substring match, so a toast that wraps the expected text in more words still
                // counts; null texts are skipped.
                return seen.Any(x => x != null && x.Contains(text));
            }
        }

        private static IEnumerable<Control> all(Control c)
        {
            // Depth first: the control itself, then each child's whole subtree in order.
            return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(all));
        }

        private string toasts()
        {
            // Text of every control in each visible Toast form, joined with "|", used only in
            // timeout messages.
            return client.OnUi(() => string.Join("|", Application.OpenForms.OfType<Toast>().Where(f => f.Visible).SelectMany(f => all(f).Select(c => c.Text))));
        }

        private JObject state(long memberId)
        {
            // Reads the member straight from the server's admin state; First throws if the id
            // isn't there.
            return (JObject)client.Admin("state")["data"]["members"].First(m => m.Value<long>("memberId") == memberId);
        }

        /// <summary>
        /// Issues an entity card to a new phone number as ChildSendCard does (HttpAction.issueCard,
        /// then IssueCardSucceedDialog) and returns the new member's id.
        /// </summary>
        private long issueMember(string walletPwd = PWD)
        {
            // Worked: phoneSeq 1234567 becomes 1234568, padded to "01234568", giving the
            // eleven-digit "13701234568".
            string phone = "137" + (++phoneSeq).ToString().PadLeft(8, '0');
            // The entity card number is the phone with "E" in front, so it is unique too;
            // EntityCardIssueReportLossAndReturn checks that prefix.
            MemberData data = new MemberData { Cellphone = phone, EntityCardNumber = "E" + phone, Nickname = phone, LevelName = "普通会员", Remark = "" };
            // Posted, because the issue flow goes on to open another page.
            post(() => HttpAction.issueCard(data, walletPwd));
            // A new member goes on to the top-up page; an existing one gets IssueCardSucceedDialog.
            until(() => MxUiManage.getInstance().currChildForm is ChildMemberRecharge page && client.OnUi(() => (field(page, "member") as MemberData)?.Cellphone) == phone, "no top-up jump");
            // Leaves the top-up page so the caller starts from the host form.
            backToHost();
            // The id is looked up by nickname, which was set to the unique phone.
            return client.Admin("state")["data"]["members"].First(m => (string)m["nickname"] == phone).Value<long>("memberId");
        }

        /// <summary>The member as the detail page gets it (HttpAction.refreshMemberDetail).</summary>
        private MemberData detail(long memberId)
        {
            // Cleared first so the wait below can't be met by a member left over from an earlier
            // call.
            CashierPool.CUR_MEMBER = null;
            client.OnUi(() => HttpAction.refreshMemberDetail(memberId));
            // Matching the id as well keeps a different member's detail from ending the wait.
            ClientFixture.waitFor(() => CashierPool.CUR_MEMBER != null && CashierPool.CUR_MEMBER.MemberId == memberId, 8000, "no member detail");
            return CashierPool.CUR_MEMBER;
        }

        private decimal wallet(long memberId)
        {
            // remainAmount as the server holds it, not the client's copy, so wallet checks see
            // what was actually booked.
            return state(memberId).Value<decimal>("remainAmount");
        }

        /// <summary>Opens the member detail page as a row of the member list does.</summary>
        private ChildMemberDetail openDetail(long memberId)
        {
            client.OnUi(() => MemberController.getInstance().queryMemberDetail(memberId));
            // Both the page switch and the loaded member are needed, since the page may show
            // before its detail arrives.
            ClientFixture.waitFor(() => MxUiManage.getInstance().currChildForm is ChildMemberDetail && CashierPool.CUR_MEMBER?.MemberId == memberId, 8000, "detail page did not open");
            return (ChildMemberDetail)MxUiManage.getInstance().currChildForm;
        }

        /// <summary>The rows of one detail tab after the page's query for it answered.</summary>
        private List<T> tab<T>(ChildMemberDetail page, string tabConst, Action query, Func<List<T>, bool> ready)
        {
            // The tab constant is a static field of ChildMemberDetail whose value indexes
            // listSources.
            int index = (int)field(typeof(ChildMemberDetail), tabConst);
            Func<List<T>> rows = () => client.OnUi(() =>
            {
                // listSources holds one data source per tab; getDataList is called by reflection
                // because the source's type isn't named here, and the rows are filtered to T.
                object source = ((System.Collections.IList)field(page, "listSources"))[index];
                return ((List<object>)source.GetType().GetMethod("getDataList").Invoke(source, null)).OfType<T>().ToList();
            });
            // The query runs once; the wait then re-reads the rows until ready accepts them, and a
            // final read is returned.
            client.OnUi(query);
            ClientFixture.waitFor(() => ready(rows()), 8000, "tab " + tabConst + " not filled");
            return rows();
        }

        private void backToHost()
        {
            // Shows HostForm so the next test doesn't start on a child page.
            client.OnUi(() => MxUiManage.getInstance().showForm<HostForm>());
        }

        private void click(Control form, string button)
        {
            // The button's own Click handler, as a mouse click runs it.
            Type t = form.GetType();
            // The handler may be declared on a base form, so the search climbs the type chain as
            // field does.
            while (t.GetMethod(button + "_Click", ALL) == null)
            {
                t = t.BaseType;
            }
            // The sender passed is the button's own field, as a real click would pass it.
            client.OnUi(() => t.GetMethod(button + "_Click", ALL).Invoke(form, new object[] { field(form, button), EventArgs.Empty }));
        }

        private void setText(Control form, string name, string text)
        {
            // EditText hides Control.Text with its own: set the declared one when there is one.
            client.OnUi(() =>
            {
                object c = field(form, name);
                // DeclaredOnly finds EditText's own Text; on an ordinary control it finds nothing
                // and Control.Text is used.
                PropertyInfo p = c.GetType().GetProperty("Text", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? typeof(Control).GetProperty("Text");
                p.SetValue(c, text);
            });
        }

        // ---- jobs ----

        [Theory]
        [InlineData("13900000002", null)]
        [InlineData("zzz-no-member", "查无会员：“zzz-no-member”")]
        public void SearchOnTheMemberTab(string search, string noneText)
        {
            try
            {
                // The tab lists all members when shown; the search starts once that list has come,
                // so that it cannot overwrite the search's answer.
                ChildMember page = client.OnUi(() =>
                {
                    // An empty search value makes the tab list all members when it is shown.
                    CashierPool.MEMBER_SEARCH_VALUE = "";
                    MxUiManage.getInstance().showChildForm<FormChild, ChildMember>();
                    ChildMember shown = (ChildMember)MxUiManage.getInstance().currChildForm;
                    ((Control)field(shown, "lbNone")).Text = "";
                    return shown;
                });
                // lbNone was blanked just before, so any text on it shows that the list query has
                // answered.
                ClientFixture.waitFor(() => client.OnUi(() => ((Control)field(page, "lbNone")).Text) != "", 8000, "member list not loaded");
                // Cleared so the one-hit check below sees only the search's result.
                CashierPool.CUR_MEMBER = null;
                setText(page, "etSearch", search);
                click(page, "btnSearch");
                // A null noneText marks the case where the search has exactly one hit, member
                // 5002.
                if (noneText == null)
                {
                    // One hit opens its detail at once.
                    until(() => MxUiManage.getInstance().currChildForm is ChildMemberDetail && CashierPool.CUR_MEMBER?.MemberId == 5002, "detail did not open");
                }
                else
                {
                    ClientFixture.waitFor(() => client.OnUi(() => ((Control)field(page, "lbNone")).Text) == noneText, 8000, "no empty answer");
                    // With no hit, the list view must be empty as well.
                    Assert.Equal(0, client.OnUi(() => ((ListView)field(page, "lvMember")).Items.Count));
                }
            }
            finally
            {
                backToHost();
            }
        }

        [Fact]
        public void EditInfoAndLevel()
        {
            long id = issueMember();
            MemberData member = detail(id);
            // Picks a level other than the current one so the change is visible: level 3 goes to
            // 2, any other level goes to 3.
            int level = member.LevelId == 3 ? 2 : 3;
            // The remark is unique to this call, so seeing it on CUR_MEMBER shows the save came
            // back.
            client.OnUi(() => HttpAction.getInstance().modifyMember("t9-nick", id, member.Cellphone, "2000-01-02", "", "", "1", "t9-remark"));
            ClientFixture.waitFor(() => CashierPool.CUR_MEMBER?.Remark == "t9-remark", 8000, "info not saved");
            client.OnUi(() => HttpAction.changeMemberLevel(id, level, ""));
            // detail refetches on every poll, so the wait ends only when the server reports the
            // new level.
            ClientFixture.waitFor(() => detail(id).LevelId == level, 8000, "level not changed");
            // The nickname set by modifyMember must survive the level change.
            Assert.Equal("t9-nick", CashierPool.CUR_MEMBER.Nickname);
        }

        [Fact]
        public void BalanceTopUpWithGiftThenSpendByHand()
        {
            long id = issueMember();
            // A top-up of 20 with 5 given on top: the wallet must read 25.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "20", "5", "", ""));
            ClientFixture.waitFor(() => wallet(id) == 25m, 8000, "top-up not booked");
            // A spend is sent as a negative amount with the pay password: 25 - 8 = 17.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "-8", "", "", PWD));
            ClientFixture.waitFor(() => wallet(id) == 17m, 8000, "spend not booked");
        }

        [Theory]
        [InlineData("100", PWD, "会员本金余额不足")]
        [InlineData("1", "000000", "会员支付密码错误")]
        public void SpendByHandIsRefused(string amount, string pwd, string message)
        {
            long id = issueMember();
            // A top-up of 10 gives a known balance: spending 100 exceeds it, and spending 1 with
            // the wrong password fails on the password instead.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "10", "", "", ""));
            ClientFixture.waitFor(() => wallet(id) == 10m, 8000, "top-up not booked");
            // Hooked before the spend so that its refusal toast can't be missed.
            List<string> seen = watchToasts();
            // The dialog sends a spend as the typed amount with a "-" in front.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "-" + amount, "", "", pwd));
            ClientFixture.waitFor(() => saw(seen, message), 8000, "no refusal");
            // A refused spend leaves the balance at 10.
            Assert.Equal(10m, wallet(id));
        }

        [Fact]
        public void WalletTopUpByPackagePaidByScannedCode()
        {
            long id = issueMember();
            // AuthCode takes the next sequence number too, so each run sends a different code; the
            // waits below expect paying 100 for package 301 to leave 110 in the wallet and 100
            // points.
            PayData payData = new PayData { MemberId = id, PayFor = 2, Module = "recharge", AuthCode = "13" + (++phoneSeq).ToString().PadLeft(16, '0'), Remark = "", Amount = "100", PayAmount = "100", UnDiscountAmount = "", RechargeId = 301 };
            // Posted, because the recharge flow may open PayResultDialog modally.
            post(() => MainController.getInstance().recharge(payData));
            ClientFixture.waitFor(() => wallet(id) == 110m, 10000, "package not booked");
            Assert.Equal(100m, state(id).Value<decimal>("remainPoint"));
            client.OnUi(() =>
            {
                // Result dialogs are closed so they don't sit over the next test; ToList copies
                // OpenForms first, because that collection shrinks as each form closes.
                foreach (PayResultDialog d in Application.OpenForms.OfType<PayResultDialog>().ToList())
                {
                    d.Close();
                }
            });
        }

        [Fact]
        public void PointsChange()
        {
            long id = issueMember();
            MemberData member = detail(id);
            // The detail page's 积分变更 dialog, as the cashier uses it: add 30, then take 10.
            changePoints(member, false, "30");
            // Worked: 0 + 30 = 30 after the add, then 30 - 10 = 20 after the take.
            ClientFixture.waitFor(() => state(id).Value<decimal>("remainPoint") == 30m, 8000, "points not added");
            changePoints(member, true, "10");
            ClientFixture.waitFor(() => state(id).Value<decimal>("remainPoint") == 20m, 8000, "points not taken");
        }

        private void changePoints(MemberData member, bool minus, string points)
        {
            // Posted, because the change dialog is modal.
            post(() => MemberController.getInstance().memberChangePoint(member));
            MemberChangePointDialog dialog = waitDialog<MemberChangePointDialog>();
            // The radio button picks add or take away; the typed amount stays positive.
            client.OnUi(() => ((RadioButton)field(dialog, minus ? "rbMinus" : "rbAdd")).Checked = true);
            setText(dialog, "etPoint", points);
            click(dialog, "btnSure");
        }

        /// <summary>The deduction dialog: "减少" puts a "-" in front of the typed amount; the change prints its receipt.</summary>
        [Theory]
        [InlineData(false, 14)]
        [InlineData(true, 6)]
        public void DeductionDialogMinusMakesASubtraction(bool minus, decimal expected)
        {
            long id = issueMember();
            // Sets the deduction balance to 10 through HttpAction before the dialog is used.
            client.OnUi(() => HttpAction.getInstance().modifyMemberDeduction(id, "", "admin", "10", ""));
            // RemainDeduction is text, so it is parsed for the comparison.
            ClientFixture.waitFor(() => decimal.Parse(detail(id).RemainDeduction) == 10m, 8000, "deduction not set");
            MemberData member = CashierPool.CUR_MEMBER;
            post(() => MemberController.getInstance().memberChangeDeduction(member));
            MemberChangeDeductionDialog dialog = waitDialog<MemberChangeDeductionDialog>();
            client.OnUi(() => ((RadioButton)field(dialog, minus ? "rbMinus" : "rbAdd")).Checked = true);
            setText(dialog, "etPoint", "4");
            // Created before the click so that the receipt printed by the change is caught; the
            // using block disposes it afterwards.
            using (ReceiptPrinter printer = new ReceiptPrinter())
            {
                click(dialog, "btnSure");
                ClientFixture.waitFor(() => decimal.Parse(detail(id).RemainDeduction) == expected, 8000, "deduction not changed");
                // Worked: add gives 10 + 4 = 14 and prints "+4"; take away gives 10 - 4 = 6 and
                // prints "-4"; the receipt that shows the change must also show the new balance.
                Assert.Contains("剩余抵扣金：" + expected, printer.waitFor("操作抵扣金：" + (minus ? "-4" : "+4")));
            }
        }

        [Fact]
        public void GiftTimesCardChangeItAndRedeemByCode()
        {
            long id = issueMember();
            MemberData member = detail(id);
            // A card of 10 times; the checks below follow it from 10 to 8 to 7.
            TimesCardData gift = new TimesCardData { CardInfoId = 901, Title = "洗车10次卡", TimesId = 601, TimeNum = 10 };
            client.OnUi(() => HttpAction.getInstance().giveGiftCard(new List<MemberData> { member }, null, new List<TimesCardData> { gift }));
            // The detail page's 次卡变更 asks for the member's cards and opens the change dialog.
            MemberChangeTimesCardDialog change = null;
            // The query is posted again on every poll until a change dialog shows, since the gift
            // may not be booked yet when the first query runs; the half-second sleep gives each
            // round's dialog time to open.
            ClientFixture.waitFor(() =>
            {
                post(() => HttpAction.queryMemberMeasuredCard(id, 1, 20, false));
                System.Threading.Thread.Sleep(500);
                change = client.OnUi(() => Application.OpenForms.OfType<MemberChangeTimesCardDialog>().LastOrDefault(f => f.Visible));
                return change != null;
            }, 8000, "no times card to change");
            // The dialog's selected card is the gift, still holding all 10 times.
            TimesCardData card = client.OnUi(() => (TimesCardData)((ComboBox)field(change, "cbCard")).SelectedItem);
            Assert.Equal(10, card.RemainTimes);
            client.OnUi(() => ((RadioButton)field(change, "rbMinus")).Checked = true);
            // Takes 2 away: 10 - 2 = 8.
            setText(change, "etTimes", "2");
            click(change, "btnSure");
            // Redeem one by its code as ChildVerifyCard does: find, then TimesCardVerifyDialog.
            post(() => HttpAction.getInstance().findMeasuredCard(card.WxCardCode));
            TimesCardVerifyDialog verify = waitDialog<TimesCardVerifyDialog>();
            // The verify dialog shows the 8 remaining after the change.
            Assert.Contains("8", client.OnUi(() => ((Control)field(verify, "lbRemain")).Text));
            List<string> seen = watchToasts();
            setText(verify, "etTimes", "1");
            // Redeems 1, which should leave 7.
            click(verify, "btnSure");
            ClientFixture.waitFor(() => saw(seen, "核销成功"), 8000, "not redeemed");
            // Closed so that the next find opens a fresh dialog that reads the new count.
            client.OnUi(() => verify.Close());
            post(() => HttpAction.getInstance().findMeasuredCard(card.WxCardCode));
            verify = waitDialog<TimesCardVerifyDialog>();
            Assert.Contains("7", client.OnUi(() => ((Control)field(verify, "lbRemain")).Text));
            client.OnUi(() => verify.Close());
        }

        [Fact]
        public void GiftCouponThenItsDetailAndVerify()
        {
            long id = issueMember();
            MemberData member = detail(id);
            // CouponNumber 1 gives a single coupon, so the tab expects exactly one row.
            MemberCouponsData gift = new MemberCouponsData { CardInfoId = 702, Title = "5元无门槛券", CouponNumber = 1 };
            client.OnUi(() => HttpAction.getInstance().giveGiftCard(new List<MemberData> { member }, new List<MemberCouponsData> { gift }, null));
            try
            {
                ChildMemberDetail page = openDetail(id);
                MemberCouponsData coupon = tab<MemberCouponsData>(page, "TAB_COUPON", () => HttpAction.queryMemberCard(id, 1, 20), l => l.Count == 1).Single();
                // An unused coupon has no use time yet.
                Assert.True(string.IsNullOrEmpty(coupon.CardUseTime));
                // 详情 opens CardDetailDialog; its button redeems an unused coupon.
                post(() => new CardDetailDialog().show(coupon, null));
                CardDetailDialog dialog = waitDialog<CardDetailDialog>();
                // This button text marks the dialog as offering redemption for an unused coupon.
                Assert.Equal("核销(Enter)", client.OnUi(() => ((Control)field(dialog, "btnOperation")).Text));
                click(dialog, "btnOperation");
                // The tab is queried again on every poll until the coupon's use time is set by the
                // redemption.
                ClientFixture.waitFor(() => !string.IsNullOrEmpty(tab<MemberCouponsData>(page, "TAB_COUPON", () => HttpAction.queryMemberCard(id, 1, 20), l => l.Count == 1).Single().CardUseTime), 8000, "coupon not used");
            }
            finally
            {
                // Closes any detail dialog still open when a check failed, before leaving the
                // page.
                client.OnUi(() => Application.OpenForms.OfType<CardDetailDialog>().ToList().ForEach(d => d.Close()));
                backToHost();
            }
        }

        [Fact]
        public void GiftCouponRowsOfOneCardGiveTheirSum()
        {
            long id = issueMember();
            ChildMemberDetail page = openDetail(id);
            try
            {
                // Both rows pick 5元无门槛券: 2 and 3 of it.
                giveTwoRowsOfOneCard<MemberGiftCouponCardDialog>(() => MemberController.getInstance().memberGiftCouponCard(CashierPool.CUR_MEMBER), c => ((MemberCouponsData)c).CardInfoId == 702);
                // Coupon rows for one card add up: 2 + 3 gives five coupon rows on the tab.
                Assert.Equal(5, tab<MemberCouponsData>(page, "TAB_COUPON", () => HttpAction.queryMemberCard(id, 1, 20), l => l.Count > 0).Count);
            }
            finally
            {
                backToHost();
            }
        }

        [Fact]
        public void GiftTimesCardRowsOfOneCardKeepTheirOwnTimes()
        {
            long id = issueMember();
            ChildMemberDetail page = openDetail(id);
            try
            {
                // Both rows pick 洗车10次卡: 2 and 3 times.
                giveTwoRowsOfOneCard<MemberGiftTimesCardDialog>(() => MemberController.getInstance().memberGiftTimesCard(CashierPool.CUR_MEMBER), c => ((TimesCardData)c).TimesId == 601);
                List<TimesCardData> cards = tab<TimesCardData>(page, "TAB_TIMES_CARD", () => HttpAction.queryMemberMeasuredCard(id, 1, 20, true), l => l.Count > 0);
                // Times-card rows stay separate cards, one with 2 times and one with 3, sorted for
                // the comparison.
                Assert.Equal(new[] { 2, 3 }, cards.Select(c => c.RemainTimes).OrderBy(n => n));
            }
            finally
            {
                backToHost();
            }
        }

        /// <summary>
        /// Opens a member gift dialog, adds a second row, has both rows pick the card that pick
        /// finds with 2 and 3 as their quantities, confirms, and waits until the gift is made.
        /// </summary>
        private void giveTwoRowsOfOneCard<T>(Action open, Func<object, bool> pick) where T : Form
        {
            // Posted, because the gift dialog is modal.
            post(open);
            T dialog = waitDialog<T>();
            // Waits for the dialog's card list to load; more than one card must be there before
            // the rows are filled.
            ClientFixture.waitFor(() => client.OnUi(() => ((System.Collections.ICollection)field(dialog, "cardList")).Count > 1), 8000, "no cards");
            // btnAdd adds the second row.
            click(dialog, "btnAdd");
            client.OnUi(() =>
            {
                TableLayoutPanel rows = (TableLayoutPanel)field(dialog, "cardPanel");
                for (int row = 0; row < 2; row++)
                {
                    // In cardPanel, column 1 of each row holds the card picker and column 2 its
                    // quantity; row 0 gets 2 and row 1 gets 3.
                    ComboBox card = (ComboBox)rows.GetControlFromPosition(1, row);
                    card.SelectedItem = card.Items.Cast<object>().First(pick);
                    ((EditText)rows.GetControlFromPosition(2, row)).Text = (row + 2).ToString();
                }
            });
            List<string> seen = watchToasts();
            click(dialog, "btnSure");
            // The success toast shows the gift went through.
            ClientFixture.waitFor(() => saw(seen, "操作成功"), 8000, "not given");
        }

        [Fact]
        public void ResetPayPasswordThenSpendWithIt()
        {
            long id = issueMember();
            // Tops up 10 so there is a balance to spend after the reset.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "10", "", "", ""));
            List<string> seen = watchToasts();
            // The new password 246810 is given twice, once as the entry and once as its repeat.
            client.OnUi(() => HttpAction.getInstance().resetWalletPwd(id, "246810", "246810", "123456"));
            ClientFixture.waitFor(() => saw(seen, "重置支付密码成功"), 8000, "not reset");
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "-4", "", "", "246810"));
            // 10 - 4 = 6 only if the new password is accepted.
            ClientFixture.waitFor(() => wallet(id) == 6m, 8000, "new password refused");
        }

        [Fact]
        public void EntityCardIssueReportLossAndReturn()
        {
            long id = issueMember();
            MemberData member = detail(id);
            // issueMember sets the card number to "E" plus the phone, which starts with 137.
            Assert.StartsWith("E137", member.EntityCardNumber);
            List<string> seen = watchToasts();
            client.OnUi(() => HttpAction.getInstance().reportLossEntityCard(id, "lost", "123456"));
            ClientFixture.waitFor(() => saw(seen, "实体卡挂失成功"), 8000, "not reported lost");
            // Reporting the loss must change the card status text that the detail shows.
            Assert.NotEqual(member.MemberEntityStatusText, detail(id).MemberEntityStatusText);
            client.OnUi(() => HttpAction.getInstance().logoutMember(id, "back", "123456"));
            // The test takes server status 0 as the sign that the card was returned.
            ClientFixture.waitFor(() => state(id).Value<int>("status") == 0, 8000, "card not returned");
            backToHost();
        }

        [Fact]
        public void PurchaseListShowsTheMembersTrade()
        {
            long id = issueMember();
            // The only trade this member has is the top-up of 10, so the trade tab must hold one
            // row of amount 10.
            client.OnUi(() => HttpAction.modifyMemberBalance(id, "10", "", "", ""));
            ClientFixture.waitFor(() => wallet(id) == 10m, 8000, "top-up not booked");
            try
            {
                ChildMemberDetail page = openDetail(id);
                TradeData trade = tab<TradeData>(page, "TAB_TRADE", () => HttpAction.queryMemberTrade(id, 1, 20), l => l.Count == 1).Single();
                Assert.Equal(10m, trade.Amount);
            }
            finally
            {
                backToHost();
            }
        }

        // ---- the permission gate (HttpAction.verifyUserPermission) ----

        [Fact]
        public void PermissionInTheLoginsListPassesAtOnce()
        {
            // For a permission in the login's list the callback runs before verifyUserPermission
            // returns, so r is already set when OnUi returns.
            bool? pass = client.OnUi(() =>
            {
                bool? r = null;
                HttpAction.verifyUserPermission("member_modify", b => r = b);
                return r;
            });
            Assert.True(pass);
        }

        [Fact]
        public void OperatePermissionAsksAnAuthoriser()
        {
            // Logging in as cashier replaces admin's permission list; the wait below makes sure it
            // has been replaced.
            client.Login("cashier");
            try
            {
                ClientFixture.waitFor(() => !CashierPool.permissionList.Contains("member_wallet_consume_by_hand"), 8000, "still admin's permissions");
                bool? pass = null;
                // Posted, because a missing permission opens the modal PermissionDialog.
                post(() => HttpAction.verifyUserPermission("member_wallet_consume_by_hand", b => pass = b));
                PermissionDialog dialog = waitDialog<PermissionDialog>();
                // The cashier can't authorise it: refused, the dialog stays.
                List<string> seen = watchToasts();
                client.OnUi(() => ((ComboBox)field(dialog, "cbUser")).Text = "cashier");
                setText(dialog, "etPwd", "123456");
                click(dialog, "btnSure");
                // The refusal toast is recognised by the word "没有" in its text.
                ClientFixture.waitFor(() => saw(seen, "没有"), 8000, "no refusal");
                // After a refusal the callback hasn't run.
                Assert.Null(pass);
                client.OnUi(() => ((ComboBox)field(dialog, "cbUser")).Text = "admin");
                setText(dialog, "etPwd", "123456");
                click(dialog, "btnSure");
                // Admin's authorisation runs the callback with true, and only then does pass
                // change.
                ClientFixture.waitFor(() => pass == true, 8000, "admin did not authorise");
            }
            finally
            {
                // Restores the admin login for the tests that follow, even when a check fails.
                client.Login("admin");
            }
        }

        [Fact]
        public void PermissionUnknownToTheTerminalIsLeftToTheServer()
        {
            bool? pass = null;
            // Waits for the permission catalogue that verifyUserPermission consults.
            ClientFixture.waitFor(() => CashierPool.permissionResult != null, 10000, "no permission catalogue");
            client.OnUi(() => HttpAction.verifyUserPermission("t9_not_a_permission", b => pass = b));
            // No local answer: the server refuses later, and the authorisation dialog opens.
            Assert.Null(pass);
            PermissionDialog dialog = waitDialog<PermissionDialog>();
            // Reset closes the dialog without authorising anything.
            client.Reset();
            // Closing the dialog grants nothing.
            Assert.NotEqual(true, pass);
        }
    }
}
