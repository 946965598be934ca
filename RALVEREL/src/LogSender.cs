/*
 * Sends log records through LogUploader, and a TransferMode decides whether unsent records wait in
 * memory or in a per-process JSON file. SendAsync caches the new records, loads whatever is
 * pending and uploads it. On success it clears the memory batch and the file. On failure in Direct
 * mode it writes the batch to the file and moves to FileTransfer. A failed file read or write
 * drops the mode to DirectOnly, where records wait only in memory.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;

public class LogSender{
    private readonly ProcessIndexTracker _model;

    /// <summary>
    /// Starts in DirectOnly, so the file stays untouched until Start has set the file path.
    /// </summary>
    private TransferMode _mode = TransferMode.DirectOnly;

    private TransferMode Mode{
        set{
            if (_mode == value) 
                return;

            Logger.LogLine("rum_log", "RumLogSender : Mode Changed From {0} To {1}", _mode.ToString(), value.ToString());
            _mode = value;
        }
        get => _mode;
    }

    private readonly TextFileWriter _textFile = new TextFileWriter();
    private readonly RumLogBatch _sendDataCache = new RumLogBatch();
    
    public LogSender(ProcessIndexTracker tracker){
        _model = tracker;
    }
    

    private async UniTask CacheLogs(List<RALVEREL.Rum.RumLogData> logs){
        if (Mode != TransferMode.FileTransfer){
            _sendDataCache.AddLogsFromList(logs);
            logs.Clear();
            return;
        }
        
        var read = await _textFile.ReadFileAsync();
        if (read.Result == TextFileWriter.FileResult.Failed){
            Mode = TransferMode.DirectOnly;
            _sendDataCache.AddLogsFromList(logs);
            logs.Clear();
            return;
        }

        // In FileTransfer the file content is merged ahead of the new records and the whole batch
        // is rewritten. Memory is reset only after a successful write, so if the write fails the
        // records stay in memory.
        if (string.IsNullOrWhiteSpace(read.Content) == false &&
            RumLogBatch.TryDeserializeAuto(read.Content, out var restoreData) &&
            restoreData.Data.Count > 0)
            _sendDataCache.AddBatch(restoreData);
        
        _sendDataCache.AddLogsFromList(logs);
        logs.Clear();
        
        var write = await _textFile.WriteTextAsync(_sendDataCache.SerializedText);
        
        if (write == TextFileWriter.FileResult.Failed)
            Mode = TransferMode.DirectOnly;
        else
            _sendDataCache.Reset();
    }
    
    private async UniTask<RumLogBatch> LoadPendingLogs(){

        // Records in memory take priority. The file is read only in FileTransfer with an empty
        // cache, and an empty or unparsable file yields null.
        if (Mode != TransferMode.FileTransfer || _sendDataCache.Data.Count > 0)
            return _sendDataCache;

        var read = await _textFile.ReadFileAsync();
        if (read.Result == TextFileWriter.FileResult.Failed){
            Mode = TransferMode.DirectOnly;
            return _sendDataCache.Data.Count > 0 ? _sendDataCache : null;
        }

        return RumLogBatch.TryDeserializeAuto(read.Content, out var restoreData) && restoreData.Data.Count > 0 ? restoreData : null;
    }

    public async UniTask SendAsync(List<RALVEREL.Rum.RumLogData> logs){
        await CacheLogs(logs);

        var restore = await LoadPendingLogs();
        // With nothing pending, memory is reset and the file is cleared whatever the mode.
        if (restore == null || restore.Data.Count == 0){
            _sendDataCache.Reset();
            var read = await _textFile.ClearFileAsync();
        }else if (await LogUploader.UploadAsync(restore)){
            _sendDataCache.Reset();

            if (Mode == TransferMode.FileTransfer){
                var write = await _textFile.ClearFileAsync();
                Mode = write == TextFileWriter.FileResult.Failed ? TransferMode.DirectOnly : TransferMode.Direct;
            }
        }
        else{
            // After a failed upload, only Direct mode writes the batch to the file and switches to
            // FileTransfer. In the other modes the batch stays in memory or in the file until the
            // next call.
            switch (Mode){
                case TransferMode.Direct:
                    var writeP = await _textFile.WriteTextAsync(restore.SerializedText);
                    
                    if (writeP == TextFileWriter.FileResult.Failed)
                        Mode = TransferMode.DirectOnly;
                    else{
                        Mode = TransferMode.FileTransfer;
                        _sendDataCache.Reset();
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Opens this process's log file and lets failed batches wait there; a failed file write falls
    /// back to memory.
    /// </summary>
    public void Start(){
        SaveRumLogFile();
        Mode = TransferMode.Direct;
    }

    public void Resume() => Start();

    /// <summary>
    /// Unsent logs wait in memory only from here on.
    /// </summary>
    public void Stop(){
        Mode = TransferMode.DirectOnly;
    }

    public void SaveRumLogFile(){

    var filepath = Application.persistentDataPath + "/RumLog";
    
    if (System.IO.Directory.Exists(filepath) == false)
        System.IO.Directory.CreateDirectory(filepath);

    var filename = string.Empty;
    if (AppEnvironment.IsGameProcess()){
        if (AppEnvironment.GcIndex == -1)
            return;
        // Game processes get a file name with their index appended; an index of -1 leaves the file
        // uninitialized.
        filename = "_" + AppEnvironment.GcIndex;
    }

    _textFile.Initialize(filepath + "/RumLog" + filename + ".json", System.Text.Encoding.UTF8);
}
}
