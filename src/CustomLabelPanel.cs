/*
 * Defines a user control with eleven settable text properties next to four labels and a panel,
 * each property grouped under one designer heading.
 */
using System.ComponentModel;
using System.Windows.Forms;

public class CustomLabelPanel : UserControl
{
/// <summary>
/// Static, so this single reference is shared by every instance of the control.
/// </summary>
private static CustomLabelPanel instance;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Panel panel1;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.Label label4;
/// <summary>
/// Category lists each of these properties under a "Custom Props" heading in the designer's
/// Properties window instead of the default "Misc".
/// </summary>
[Category("Custom Props")]
public string HeaderText
{
get;
set;
}
[Category("Custom Props")]
public string SubHeaderText
{
get;
set;
}
[Category("Custom Props")]
public string BodyText
{
get;
set;
}
[Category("Custom Props")]
public string FooterText
{
get;
set;
}
[Category("Custom Props")]
public string LinkText
{
get;
set;
}
[Category("Custom Props")]
public string ButtonText
{
get;
set;
}
[Category("Custom Props")]
public string StatusText
{
get;
set;
}
[Category("Custom Props")]
public string NoteText
{
get;
set;
}
[Category("Custom Props")]
public string HintText
{
get;
set;
}
[Category("Custom Props")]
public string TitleText
{
get;
set;
}
[Category("Custom Props")]
public string CaptionText
{
get;
set;
}
}
