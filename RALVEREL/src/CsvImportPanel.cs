/*
 * Produces a text report on a localization CSV, taken either from a file the user picks in a file
 * browser or from the one the game loads internally. Both sources go through ProcessCsv, which
 * loads the text into a new LocalizationService and runs the CsvValueReader column and empty-value
 * checks. It then writes the path and both results into the observable Result and passes them to
 * the copy handler, which puts a non-blank report on the clipboard.
 */
using System;
using System.IO;
using System.Text;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using UnityEngine;

public class CsvImportPanel : PanelViewModel
{
	public readonly SimpleCommand ClickUploadCommand;
	public readonly SimpleCommand ClickLoadInternalCommand;
	public readonly SimpleCommand ClickCopyCommand;
	public readonly RALVEREL.ObsProperty<string> Result = new RALVEREL.ObsProperty<string>();

	public CsvImportPanel(IServiceContainer container) : base(container, -1L)
	{
		ClickUploadCommand = new SimpleCommand(OnClickUpload, false);
		ClickLoadInternalCommand = new SimpleCommand(OnClickLoadInternal, false);
		ClickCopyCommand = new SimpleCommand(OnClickCopy, false);
	}

	private void OnClickUpload()
	{
		string[] extensions = new string[] { "csv" };
		string path = Crosstales.Common.Util.Singleton<Crosstales.FB.FileBrowser>.Instance.OpenSingleFile("Open File", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "", extensions);
		// Cancelling the browser gives a null or empty path, so nothing is read and Result keeps
		// its previous report.
		if (string.IsNullOrEmpty(path))
		{
			return;
		}
		string content = File.ReadAllText(path);
		ProcessCsv(path, content);
	}

	private void OnClickLoadInternal()
	{
		ProcessCsv(Singleton2<LocalizationManager>.Instance.GetCsvFileName(), LocalizationLoader.LoadFile());
	}

	private void OnClickCopy()
	{
		// A whitespace-only report counts as empty, so only the warning popup appears and the
		// clipboard is left as it was.
		if (string.IsNullOrWhiteSpace(Result.Value))
		{
			Singleton2<PopupManager3>.Instance.OpenWithCallback("The content to be copied is empty.", MessageBoxKind.Warning, -1L);
			return;
		}
		GUIUtility.systemCopyBuffer = Result.Value;
		Singleton2<PopupManager3>.Instance.OpenWithCallback("Copied to clipboard.", MessageBoxKind.Confirm, -1L);
	}

	private void ProcessCsv(string path, string content)
	{
		LocalizationService service = new LocalizationService();
		service.LoadSheet(content);
		StringBuilder builder = new StringBuilder();
		int count;
		// The report is the path line, the line breaks added by AppendNewLines(1), then one line
		// for each check result as rendered by ToString.
		builder.AppendLine(path).AppendNewLines(1).AppendLine(CsvValueReader.CheckColumns(service, out count).ToString()).AppendLine(CsvValueReader.CheckEmptyValues(service, out count).ToString());
		Result.Value = builder.ToString();
		// Every processed report is copied right away, and the user sees the confirm popup.
		OnClickCopy();
	}
}
