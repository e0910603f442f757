/*
 * Checks that a PdfFlattenForm can be shown and which CustomLabelPanel properties TypeDescriptor
 * reports under the "Custom Props" category.
 */
using System.ComponentModel;
using System.Linq;
using Xunit;

public class JobTests
{
[Fact]
public void MainWindowIsCreatedAndShown()
{
using (var form = new PdfFlattenForm())
{
form.Show();
Assert.True(form.Visible);
}
}

[Fact]
public void CustomLabelPanelListsItsTextsUnderCustomProps()
{
// Sorting by name makes the check independent of property order; any extra or missing name fails
// the comparison.
var names = TypeDescriptor.GetProperties(typeof(CustomLabelPanel)).Cast<PropertyDescriptor>()
.Where(p => p.Category == "Custom Props").Select(p => p.Name).OrderBy(n => n);
Assert.Equal(new[] { "BodyText", "ButtonText", "CaptionText", "FooterText", "HeaderText", "HintText",
"LinkText", "NoteText", "StatusText", "SubHeaderText", "TitleText" }, names);
}
}
