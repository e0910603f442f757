/*
 * Declares the flattening form with its limits, layout controls and the data shapes used for
 * queued files, per-file requests, merge batches, progress, and probe and flatten results. Beside
 * it, the worker types carry a command-line string, a job kind with input and output paths,
 * captured output lines and run options. WorkerProtocol holds constant keys, three command words
 * and drawing sizes for popup annotations. Every member is a constant, a field or an
 * auto-property, so all behaviour lives in the code that reads and writes them.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;

public class PdfFlattenForm : Form
{
private const string ProductUrl = "https://www.pdftools.example/pdf-flatten-tool.html";
private const string GuideUrl = "https://www.pdftools.example/pdf-flatten-tool-working-guide.pdf";
private const int MaxRetries = 5;
/// <summary>
/// Queue size cap; WorkerProtocol repeats the same value of 50 in its own constant, so both must
/// change together.
/// </summary>
private const int MaxFiles = 50;
/// <summary>
/// 524288000 bytes is 500 MiB (500 × 1024 × 1024), a threshold below the hard cap that follows.
/// </summary>
private const long LargeFileBytes = 524288000L;
/// <summary>
/// 2147483648 bytes is 2 GiB, one past int.MaxValue, which is why sizes are kept as long in
/// FileJob.FileSize and FlattenRequest.MaxBytes.
/// </summary>
private const long MaxFileBytes = 2147483648L;
/// <summary>
/// Both timeouts are in milliseconds: 5000 ms is 5 seconds here, and the flatten timeout below is
/// 15 seconds.
/// </summary>
private const int ProbeTimeoutMs = 5000;
private const int FlattenTimeoutMs = 15000;
private const string PageRangePlaceholder = "1-3,5 (blank = all)";
private bool pageRangePlaceholderShown;
private const string OutputModeText = "One flattened PDF per input file";
/// <summary>
/// Readonly fixes the list reference, though entries can still be added or removed.
/// </summary>
private readonly List<FileJob> jobs;
private readonly System.Windows.Forms.Timer uiTimer;
private readonly Stopwatch stopwatch;

private TextBox pageRangeTextBox;
private bool isRunning;
private bool cancelRequested;
private string outputFolder;
private string lastOutputPath;
/// <summary>
/// Volatile makes every read see the latest write from any thread, unlike the plain isRunning and
/// cancelRequested flags.
/// </summary>
private volatile bool isClosing;

private System.ComponentModel.IContainer components;

private Panel headerPanel;

private Label titleLabel;

private Panel contentPanel;
private TabControl mainTabControl;
private TabPage tabPage1;
private TabPage tabPage2;
private TabPage tabPage3;
private Label label1;
private Label label2;
private Label label3;
private Label label4;
private Label label5;
private Label label6;
private Panel panel1;
private Panel panel2;
private Panel panel3;
private Panel panel4;

private TableLayoutPanel tableLayoutPanel1;

private Panel buttonPanel;
private TableLayoutPanel tableLayoutPanel2;
private Button button1;
private Label label7;
private Label label8;

private DataGridView filesGrid;

private DataGridViewTextBoxColumn column1;


private DataGridViewTextBoxColumn column2;

private DataGridViewTextBoxColumn column3;

private DataGridViewTextBoxColumn column4;

private DataGridViewTextBoxColumn column5;

private DataGridViewTextBoxColumn column6;

private DataGridViewLinkColumn linkColumn;

private ProgressBar progressBar;

private Panel statusPanel;

private Label statusLabel;

private TextBox logTextBox;
private Button button2;

private Button button3;
private Button button4;
private Panel panel5;
private Panel panel6;
/// <summary>
/// One queued input: its id, name, page count, size in bytes and the path of its flattened result.
/// </summary>
private class FileJob
{
public int JobId
{
get;

set;
}

public string FileName
{
get;

set;
}

public int PageCount
{
get;

set;
}

public long FileSize
{
get;

set;
}

public string OutputPath
{
get;

set;
}
}
/// <summary>
/// Work for one file; as a HashSet, PageNumbers holds each page number at most once, even when
/// requested ranges overlap.
/// </summary>
private class FlattenRequest
{
public string SourcePath
{
get;

set;
}

public string TargetPath
{
get;

set;
}

public int Priority
{
get;

set;
}

public long MaxBytes
{
get;

set;
}

public int Attempts
{
get;

set;
}

public HashSet<int> PageNumbers
{
get;

set;
}

/// <summary>
/// Nullable, so "no first page" stays distinct from any real page number.
/// </summary>
public int? FirstPage
{
get;

set;
}
}
/// <summary>
/// Its get-only lists can be assigned only in a constructor, so callers add to them rather than
/// replace them.
/// </summary>
private sealed class MergeBatch
{
public List<FileJob> Jobs
{
get;

}

public int DoneCount
{
get;

set;
}

public int FailedCount
{
get;

set;
}

public int TotalCount
{
get;

set;
}

public List<string> Errors
{
get;

}

public List<string> Warnings
{
get;

}
}
/// <summary>
/// Percent is stored, not computed from the page or file counts, so whoever updates those counts
/// must keep it in step.
/// </summary>
private sealed class ProgressState
{
public int CurrentPage
{
get;

set;
}

public int TotalPages
{
get;

set;
}

public int ProcessedFiles
{
get;

set;
}

public int TotalFiles
{
get;

set;
}

public int Percent
{
get;

set;
}

public int ElapsedSeconds
{
get;

set;
}

public int RetryCount
{
get;

set;
}

public bool IsComplete
{
get;

set;
}

public List<string> Log
{
get;

}
}
private sealed class ProbeResult
{

public int PageCount
{
get;

set;
}


public int Version
{
get;

set;
}

public string ErrorMessage
{
get;

set;
}
}
private sealed class FlattenResult
{

public int OutputPages
{
get;

set;
}


public int ElapsedMs
{
get;

set;
}

public string OutputPath
{
get;

set;
}
}
private sealed class ReportData
{

public List<FlattenRequest> Requests
{
get;

}


public List<string> Messages
{
get;

}
}
}
/// <summary>
/// Carries a whole command line as a single string.
/// </summary>
internal sealed class WorkerArguments
{
public string Arguments
{
get;

set;
}
}
internal sealed class WorkerJob
{

public string JobKind
{
get;

set;
}


public string InputFile
{
get;

set;
}

public string OutputFile
{
get;

set;
}

public bool Overwrite
{
get;

set;
}

/// <summary>
/// Nullable, so a job can leave its time limit unset rather than passing zero.
/// </summary>
public int? TimeLimit
{
get;

set;
}
}
internal sealed class ProcessOutput
{
public string StandardOutput
{
get;

set;
}

public List<string> Lines
{
get;

}
}
/// <summary>
/// TimeoutSeconds counts seconds, unlike the millisecond timeouts in PdfFlattenForm, so values must
/// be converted when moved between them.
/// </summary>
internal sealed class WorkerOptions
{
public bool Verbose
{
get;

set;
}

public bool Quiet
{
get;

set;
}

public bool Overwrite
{
get;

set;
}

public int TimeoutSeconds
{
get;

set;
}

public string LogPath
{
get;

set;
}
}
/// <summary>
/// Holds four key names, three command words and a file cap that repeats PdfFlattenForm.MaxFiles.
/// </summary>
internal static class WorkerProtocol
{
private const string WorkerModeVariable = "TALBEBEX_PDF_FLATTEN_WORKER_MODE";
private const string WorkerJobVariable = "TALBEBEX_PDF_FLATTEN_WORKER_JOB";
private const string WorkerAuthVariable = "TALBEBEX_PDF_FLATTEN_WORKER_AUTH";
private const string ParentPidVariable = "TALBEBEX_PDF_FLATTEN_PARENT_PID";
private const string ProbeFileCommand = "probe-file";
private const string FlattenFileCommand = "flatten-file";
private const string MergeFilesCommand = "merge-files";
private const string AuthTokenKey = "AuthToken";
private const int MaxFiles = 50;
private const string AppName = "WindowsFormsAppConverter";
private const float IconPadding = 6f;
private const float StrokeWidth = 1.5f;
private const float ScaleFactor = 2.4f;
/// <summary>
/// Describes one popup annotation: page index, bounds, Syncfusion popup icon type and colour,
/// opacity, author, text and whether it shows open.
/// </summary>
private sealed class AnnotationStyle
{
public int PageIndex
{
get;

set;
}

public RectangleF Bounds
{
get;

set;
}

public PdfPopupIcon IconType
{
get;

set;
}

public PdfColor Color
{
get;

set;
}

public float Opacity
{
get;

set;
}

public string Author
{
get;

set;
}

public string Contents
{
get;

set;
}

public bool IsOpen
{
get;

set;
}
}
}
