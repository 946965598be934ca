/*
 * Reads, overwrites, appends to, moves and deletes one text file whose path and encoding are fixed
 * by the first call to Initialize or Configure. Until then, AppendLine and WriteTextAsync keep
 * their text in a queue in call order. The first set-up writes that queue to the file: whole-text
 * entries overwrite it and line entries append. After any caught exception, _exceptionCaught makes
 * the later reads, writes, moves and deletes return Pass without touching the disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Cysharp.Threading.Tasks;
using UnityEngine;

public class TextFileWriter
{
    public string Path;


    private Encoding Encoding;
    private bool _initialized;


    /// <summary>
    /// Holds writes made before set-up, oldest first, and is drained once by Initialize or
    /// Configure.
    /// </summary>
    private Queue<PendingWrite> _memTextQueue = new Queue<PendingWrite>();
    /// <summary>
    /// Set in every catch block and checked first by the file operations, so one failure disables
    /// this instance for the rest of its life, because nothing here clears it.
    /// </summary>
    private bool _exceptionCaught;

    /// <summary>
    /// Only forwards to WriteTextAsync, so any delay comes from the same pre-set-up queueing.
    /// </summary>
    public UniTask<FileResult> WriteTextLaterAsync(string content)
    {
        return WriteTextAsync(content);
    }

    public async UniTask<FileResult> ClearFileAsync()
    {
        try
        {
            if (_exceptionCaught || string.IsNullOrWhiteSpace(Path)) return FileResult.Pass;
            // The truncation runs on a thread-pool task that is not awaited, so Done means the
            // work was scheduled, not finished.
            System.Threading.Tasks.Task.Run(() => File.WriteAllText(Path, string.Empty));
            return FileResult.Done;
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
            _exceptionCaught = true;
            return FileResult.Failed;
        }
    }

    /// <summary>
    /// Same as ClearFileAsync.
    /// </summary>
    public UniTask<FileResult> ResetFileAsync()
    {
        return ClearFileAsync();
    }

    public UniTask<FileResult> EmptyFileAsync()
    {
        return ClearFileAsync();
    }

    public async UniTask<ReadResult> ReadFileAsync()
    {
        try
        {
            if (_exceptionCaught || string.IsNullOrWhiteSpace(Path) || !File.Exists(Path))
                return new ReadResult(FileResult.Pass, string.Empty);

            var fi = new FileInfo(Path);

            // 文件大小过一百万 消耗性能清除之
            if (fi.Length > 1024 * 1024)
            {
                System.Threading.Tasks.Task.Run(() => File.WriteAllText(Path, string.Empty));
                return new ReadResult(FileResult.Done, string.Empty);
            }

            var content = await System.Threading.Tasks.Task.Run(() => File.ReadAllText(Path));
            return content == null ? new ReadResult(FileResult.Failed, string.Empty) : new ReadResult(FileResult.Done, content);
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex);
            return new ReadResult(FileResult.Failed, string.Empty);
        }
    }

    public FileResult MoveFile(string destination)
    {
        try
        {
            if (_exceptionCaught || string.IsNullOrWhiteSpace(Path) || !File.Exists(Path))
                return FileResult.Pass; // 假如当前文件就没有了 就移动失败
            // Path is not updated after a move, so later calls still aim at the old location,
            // which no longer exists and gives Pass. File.Move throws if the destination already
            // exists, and that ends in the catch.
            File.Move(Path, destination);
            return File.Exists(destination) ? FileResult.Done : FileResult.Failed;
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex);
            return FileResult.Failed;
        }
    }

    public FileResult AppendLine(string content)
    {
        try
        {
            // Whitespace-only lines are dropped even before set-up, so they never reach the queue.
            if (string.IsNullOrWhiteSpace(content) || _exceptionCaught) return FileResult.Pass;

            // Before set-up, Done means the line was buffered, not written.
            if (_initialized == false)
            {
                _memTextQueue.Enqueue(new PendingWrite(WriteMode.Line, content));
                return FileResult.Done;
            }

            if (string.IsNullOrWhiteSpace(Path)) return FileResult.Pass;

            // Append mode creates a missing file. The stream is opened and disposed for each line,
            // so every line is on disk when the call returns.
            using var fs = new FileStream(Path, FileMode.Append, FileAccess.Write);
            using var sw = new StreamWriter(fs, Encoding);
            sw.WriteLine(content);

            return FileResult.Done;
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex);
            return FileResult.Failed;
        }
    }

    public FileResult DeleteFile()
    {
        try
        {
            if (_exceptionCaught || string.IsNullOrWhiteSpace(Path) || !File.Exists(Path))
                return FileResult.Pass;

            File.Delete(Path);
            return FileResult.Done;
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex);
            return FileResult.Failed;
        }
    }

    public void Initialize(string path, Encoding encoding)
    {
        // Later calls are ignored, so the first path and encoding stay in force.
        if (_initialized) return;

        if (string.IsNullOrWhiteSpace(path)) throw new ArgumentException();
        Path = path;
        Encoding = encoding;
        // This is set before the flush, so any writes made from here on skip the queue and go
        // straight to the file.
        _initialized = true;

        try
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                _memTextQueue.Clear();
                return;
            }

            if (_memTextQueue.Count <= 0) return;

            // Example: a queue of [Line "a", AllText "b", Line "c"] leaves the file as "b"
            // followed by the line "c", because the overwrite erases "a".
            while (_memTextQueue.TryDequeue(out var result))
                switch (result.Type)
                {
                    case WriteMode.AllText:
                        // This overload of WriteAllText is not given the Encoding field and writes
                        // UTF-8 without a BOM.
                        File.WriteAllText(Path, result.Text);
                        break;
                    case WriteMode.Line:
                        using (var fs = new FileStream(Path, FileMode.Append, FileAccess.Write))
                        using (var sw = new StreamWriter(fs, Encoding))
                        {
                            sw.WriteLine(result.Text);
                        }
                        break;
                }
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// One deferred write: the mode picks overwrite or append during the flush.
    /// </summary>
    private struct PendingWrite
    {
        public readonly WriteMode Type;
        public string Text;

        public PendingWrite(WriteMode type, string text)
        {
            Type = type;
            Text = text;
        }
    }

    /// <summary>
    /// Content is string.Empty for Pass, Failed and the oversized-file case; it holds text only
    /// when a read completes.
    /// </summary>
    public class ReadResult
    {
        public readonly FileResult Result;
        public readonly string Content;

        public ReadResult(FileResult result, string content)
        {
            Result = result;
            Content = content;
        }
    }

    public async UniTask<FileResult> WriteTextAsync(string content)
    {
        try
        {
            // Whitespace-only content is skipped, so it can't be used to empty the file;
            // ClearFileAsync does that.
            if (_exceptionCaught || string.IsNullOrWhiteSpace(content)) return FileResult.Pass;

            if (_initialized == false)
            {
                _memTextQueue.Enqueue(new PendingWrite(WriteMode.AllText, content));
                return FileResult.Done;
            }

            if (string.IsNullOrWhiteSpace(Path)) return FileResult.Pass;


            // This is not awaited, and the lambda reads Path when it runs, so changing Path right
            // after this call can redirect the write.
            System.Threading.Tasks.Task.Run(() => File.WriteAllText(Path, content));

            return FileResult.Done;
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex);
            return FileResult.Failed;
        }
    }

    /// <summary>
    /// 缓存模式 会在首次有效调用时转移缓存文字内容
    /// </summary>
    public void Configure(string destination, Encoding encoding)
    {
        // This repeats Initialize and shares _initialized with it, so whichever of the two runs
        // first takes effect.
        if (_initialized) return;

        if (string.IsNullOrWhiteSpace(destination)) throw new ArgumentException();
        Path = destination;
        Encoding = encoding;
        _initialized = true;

        try
        {
            if (string.IsNullOrWhiteSpace(Path))
            {
                _memTextQueue.Clear();
                return;
            }

            if (_memTextQueue.Count <= 0) return;

            while (_memTextQueue.TryDequeue(out var result))
                switch (result.Type)
                {
                    case WriteMode.AllText:
                        File.WriteAllText(Path, result.Text);
                        break;
                    case WriteMode.Line:
                        using (var fs = new FileStream(Path, FileMode.Append, FileAccess.Write))
                        using (var sw = new StreamWriter(fs, Encoding))
                        {
                            sw.WriteLine(result.Text);
                        }
                        break;
                }
        }
        catch (Exception ex)
        {
            _exceptionCaught = true;
            Debug.LogError(ex.ToString());
        }
    }

    private enum WriteMode
    {
        Line,
        AllText
    }

    /// <summary>
    /// Done is success, or buffering before set-up; Failed is a caught exception; Pass means
    /// nothing was attempted.
    /// </summary>
    public enum FileResult
    {
        Done,
        Failed,
        Pass
    }
}
