/*
 * Puts a RegexTextBox with a whole-number expression into a shown form, then moves focus away from
 * it so it checks its text. Each check is read back twice: from the error label the box adds to
 * the form, and from the enabled state of both accept buttons.
 */
using System.Linq;
using System.Windows.Forms;
using Allerex.WinControls;
using DevComponents.DotNetBar;
using Xunit;

namespace Allerex.Tests.Controls
{
    public class RegexTextBoxTests
    {
        [Fact]
        public void Leaving_the_box_checks_it_and_sets_its_accept_buttons()
        {
            var ok = new ButtonItem();
            var save = new ButtonItem();
            // As the Editcurves designer sets a day box, with the error shown as text.
            var box = new RegexTextBox { AcceptButton = ok, AcceptButton2 = save, errorView = RegexTextBox.ErrorView.OnlyText };
            box.Expression = "^-?\\d+$";
            box.SetError = "只能输入整数";
            box.ValidateType = ValidateEnum.Expression;
            var other = new TextBox();
            using (var form = new Form())
            {
                form.Controls.Add(box);
                form.Controls.Add(other);
                form.Show();
                // Leave sets the text, then focuses the box and then the other control, which
                // makes the box's leave check run. It asserts that both accept buttons always
                // agree, and returns the one label's text, or null once no label is left in the
                // form.
                string Leave(string text)
                {
                    box.Text = text;
                    form.ActiveControl = box;
                    form.ActiveControl = other;
                    Assert.Equal(ok.Enabled, save.Enabled);
                    return form.Controls.OfType<Label>().Select(l => l.Text).SingleOrDefault();
                }

                Assert.Equal("只能输入整数", Leave("1a"));
                Assert.False(ok.Enabled);
                Assert.Null(Leave("12"));
                Assert.True(ok.Enabled);
                // An empty text passes while empty input is allowed, even though the expression
                // needs at least one digit.
                Assert.Null(Leave(""));
                Assert.True(ok.Enabled);
                // With IsAllowEmpty false, an empty text fails with its own message, not the
                // expression's message.
                box.IsAllowEmpty = false;
                Assert.Equal("不能为空", Leave(""));
                Assert.False(ok.Enabled);
            }
        }
    }
}
