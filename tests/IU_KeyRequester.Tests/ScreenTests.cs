/*
 * Drives the key requester form directly: it checks the start screen, the switch from login to
 * progress on a valid request, and the key list screen's contents and argument checks. Controls
 * are located by name anywhere in the form's tree, and the active screen is taken as the form's
 * first control.
 */
using System;
using System.Windows.Forms;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Screens;
using NUnit.Framework;

namespace Dalrivex.Uploader.IU_KeyRequester.Tests
{
    [TestFixture]
    public class ScreenTests
    {
        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; a missing name throws IndexOutOfRangeException from the
            // empty array.
            return parent.Controls.Find(name, true)[0];
        }

        [Test]
        public void StartShowsTitleAndLoginScreen()
        {
            using (UI_KeyRequesterForm form = new UI_KeyRequesterForm())
            {
                Assert.AreEqual("Uploader 1.0 Eval License Keys Request", form.Text);
                Assert.IsInstanceOf<LoginScreen>(form.Controls[0]);
            }
        }

        [Test]
        public void RequestKeysWithGoodEmailShowsProgressScreen()
        {
            using (EnterForm form = new EnterForm())
            {
                // The form is shown first because Button.PerformClick only clicks a button that
                // can be selected, which requires it to be visible.
                form.Show();
                Find(form, "_emailTextBox").Text = "user@example.com";
                Find(form, "_passwordTextBox").Text = "secret";

                ((Button)Find(form, "_requestButton")).PerformClick();

                Assert.IsInstanceOf<ProgressScreen>(form.Controls[0]);

                // Enter on the Progress screen must not press the Login screen's button again.
                Control progress = form.Controls[0];
                // Enter goes through dialog key processing; the progress screen must remain the
                // same instance afterwards.
                form.PressEnter();
                Assert.AreSame(progress, form.Controls[0]);
            }
        }

        private class EnterForm : UI_KeyRequesterForm
        {
            /// <summary>
            /// Exposes the protected ProcessDialogKey; the result says whether the form handled the
            /// key.
            /// </summary>
            public bool PressEnter()
            {
                return ProcessDialogKey(Keys.Enter);
            }
        }

        [Test]
        public void LicenseKeysScreenListsKeysAndRejectsWrongArguments()
        {
            LicenseKey2[] keys =
            {
                new LicenseKey2 { Key = "K1", Description = "ActiveX", ExpDate = new DateTime(2027, 1, 31) },
                new LicenseKey2 { Key = "K2", Description = "Java", ExpDate = new DateTime(2027, 2, 28) }
            };
            using (UI_KeyRequesterForm form = new UI_KeyRequesterForm())
            {
                form.SwitchToScreen(ScreenType.LicenseKeys, keys, true);

                ListView list = (ListView)Find(form, "_listView");
                Assert.AreEqual(2, list.Items.Count);
                // Each row shows Key in its first column and Description in its second.
                Assert.AreEqual("K2", list.Items[1].SubItems[0].Text);
                Assert.AreEqual("Java", list.Items[1].SubItems[1].Text);
                // The label uses the long date pattern of the first key's expiry date.
                Assert.AreEqual(string.Format("*The license keys will expire on {0:D}", keys[0].ExpDate),
                                Find(form, "_expirationDateLabel").Text);

                BaseScreen screen = (BaseScreen)form.Controls[0];
                // A single string in place of the expected arguments must be rejected with an
                // ApplicationException.
                Assert.Throws<ApplicationException>(() => screen.SetParams(new object[] { "K1" }));
            }
        }
    }
}
