using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BriraVik.Step.Internet;

/// <summary>
/// Internet step 15001, downloading a file: the addresses (one a line, evaluated) are tried in
/// order as mirrors until one gives the file, which is saved in Folder under the name its address
/// ends in; with Resume a part already there is completed. The progress shows in the main window's
/// status, Variable (when given) gets the saved file's path, and a stopped run stops the download.
/// Its settings are saved as the Text steps' are.
/// </summary>
public class DownloadStep : MarkedSettingsStep
{
    private static readonly Icon icon = StepIcons.GetURLStepIcon();

    [field: SaveInApply] public string Urls { get; set; } = "";
    [field: SaveInApply] public string Folder { get; set; } = "";
    [field: SaveInApply] public bool Resume { get; set; } = true;
    [field: SaveInApply] public string Variable { get; set; } = "";

    public override int UniqueId
    {
        get { return 15001; }
    }

    public override string Title
    {
        get { return "Download a file"; }
    }

    public override string Summary
    {
        get { return string.Format("Download {0} to {1}", Urls.Split('\n')[0].Trim(), Folder); }
    }

    public override Icon Icon
    {
        get { return icon; }
    }

    public override string QuickHelpText
    {
        get { return "Downloads a file into the folder. The addresses, one a line, are tried in order until one gives the file. With resume, a part of the file already in the folder is completed. The saved file's path can be stored in a variable."; }
    }

    public override IStepEditControl CreateStepEditControl(IVariableContainer args)
    {
        return new DownloadStepEditor(this, args);
    }

    public override StepResult Execute(IExecutionContext executionContext)
    {
        return VariableSteps.Run(delegate
        {
            FileDownloader downloader = new FileDownloader(executionContext);
            downloader.AddProgressListener((sender, e) => executionContext.UpdateStatusOnMainWindow(Title, e.Percent, false));
            List<string> urls = executionContext.Evaluate(Urls).Split('\n').Select(url => url.Trim()).Where(url => url.Length > 0).ToList();
            downloader.DownloadFiles(urls, executionContext.Evaluate(Folder), Resume);
            if (Variable.Trim().Length > 0 && !executionContext.IsStopExecutionPending)
            {
                executionContext.SetVariable(Variable, downloader.DownloadedFilename);
            }
        });
    }
}
