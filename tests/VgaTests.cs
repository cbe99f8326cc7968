using System.Drawing;
using System.Windows.Forms;
using Xunit;

// Run on a 480x640 screen: tests/run gives these tests one.
[Trait("Screen", "VGA")]
public class VgaTests {
	[Fact]
	public void AScreenWiderThan400TakesTheVgaLayout() {
		Assert.Equal(new Size(480, 640), Screen.PrimaryScreen.Bounds.Size);
		using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
			// The controls are doubled: the about label was at 115, 15, 165 x 25.
			Assert.Equal(new Rectangle(230, 30, 330, 50), app.Get<Label>("label15").Bounds);
			app.Click("showabout");
			// The about text fills the screen less twice 52 pixels for the bars and its margins.
			TextBox text = app.Get<TextBox>("textbox8");
			Assert.Equal(new Rectangle(30, 70, 420, 640 - 52 - 52 - 70 - 30), text.Bounds);
			app.Click("closeabout");
			app.Click("shootsettings");
			Assert.Equal(480 - 4 - 40, app.Get<Button>("showhelpfilename").Left);
			Assert.Empty(app.Messages);
		}
	}
}
