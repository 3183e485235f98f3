/*
 * Downloads files into a directory through DownloadResponse, appending to any partial file it
 * kept, and reports progress and completion through registered delegates. DownloadFile does the
 * work on the calling thread, and DownloadFiles tries URLs in turn until one succeeds. The Async
 * variants queue the same calls on the thread pool. The execution context's stop flag is checked
 * once per block read. Listener lists change under a lock on this object and are copied to a local
 * before each call.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using BriraVik.Common;

public class FileDownloader
{
	private string mDownloadedFilename;
	private ProgressListener mHandler;
	private IWebProxy mProxy;
	private EventHandler mDownloadCompleted;
	private IExecutionContext mExecutionContext;

	public string DownloadedFilename
	{
		get
		{
			return mDownloadedFilename;
		}
	}

	public void AddProgressListener(ProgressListener value)
	{
		lock (this)
		{
			mHandler += value;
		}
	}

	public void RemoveProgressListener(ProgressListener value)
	{
		lock (this)
		{
			mHandler -= value;
		}
	}

	public IWebProxy Proxy
	{
		get
		{
			return mProxy;
		}
		set
		{
			mProxy = value;
		}
	}

	public void AddCompletedHandler(EventHandler value)
	{
		lock (this)
		{
			mDownloadCompleted += value;
		}
	}

	public void RemoveCompletedHandler(EventHandler value)
	{
		lock (this)
		{
			mDownloadCompleted -= value;
		}
	}

	private void NotifyDownloadCompleted(Exception error = null)
	{
		EventHandler handler = mDownloadCompleted;
		if (handler != null)
			handler(this, new AsyncCompletedEventArgs(error, false, null));
	}

	public IExecutionContext ExecutionContext
	{
		get
		{
			return mExecutionContext;
		}
	}

	public FileDownloader(IExecutionContext executionContext)
	{
		this.mExecutionContext = executionContext;
	}

	/// <summary>
	/// Writes the response body to a file named after the last segment of the response URI's path
	/// (its host when the path has none), appending to what is already there. A pending stop closes
	/// both streams and skips the completed event.
	/// </summary>
	public void DownloadFile(string urlString, string destinationDirectory, bool doResume)
	{
		DownloadResponse webResponseHandler = null;
		System.IO.FileStream destinationStream = null;
		
		try
		{
			webResponseHandler = DownloadResponse.Open(urlString, destinationDirectory, mProxy, doResume);

			string nameWithoutDir = Path.GetFileName((webResponseHandler.Response.ResponseUri.Host + webResponseHandler.Response.ResponseUri.LocalPath).TrimEnd('/'));
			// Doubled backslashes collapse to one, and a leading pair is restored so that a UNC
			// path such as \\server\share keeps its form.
			destinationDirectory = (destinationDirectory.StartsWith("\\\\") ? "\\" : "") + destinationDirectory.Replace("\\\\", "\\").Replace("\\\\", "\\");
			this.mDownloadedFilename = Path.Combine(destinationDirectory, nameWithoutDir);

			if (!File.Exists(mDownloadedFilename))
			{
				FileStream tempFileStream = File.Create(mDownloadedFilename);
				tempFileStream.Close();
			}

			try
			{
				destinationStream = File.Open(mDownloadedFilename, System.IO.FileMode.Append, System.IO.FileAccess.Write);
			}
			catch (Exception e)
			{
				throw new ArgumentException(string.Format("An IO Exception occured while trying to write to the output file {0}: {1}", this.mDownloadedFilename, e.Message), e);
			}

			byte[] buffer = new byte[1024];
			int numRead;
			// Progress counts bytes already on disk. Resuming at 4096 of 8192, the first 1024-byte
			// block reports 5120, which is 62 percent.
			long totalRead = webResponseHandler.StartOffset;
			bool doStop = false;

			while ((numRead = webResponseHandler.ResponseStream.Read(buffer, 0, 1024)) > 0)
			{
				// The stop check runs after a block is read but before it is written, so that
				// block is dropped. Both streams close and no completed event is raised.
				if (mExecutionContext.IsStopExecutionPending)
				{
					doStop = true;
					destinationStream.Close();
					webResponseHandler.CloseResponse();
					break;	
				}

				totalRead = totalRead + numRead;
				
				try
				{
					destinationStream.Write(buffer, 0, numRead);
				}
				catch (Exception e)
				{
					throw new ArgumentException(string.Format("An IO Exception occured while trying to write to the output file {0}: {1}", this.mDownloadedFilename, e.Message), e);
				}

				// Progress is reported only when the server gave a length.
				if (webResponseHandler.HasKnownSize)
				{
					NotifyPercentDone(totalRead, webResponseHandler.Size);
				}
			}

			if (!doStop)
			{
				destinationStream.Close();
				NotifyDownloadCompleted();
			}
		}
		catch (UriFormatException e)
		{
			// Only a malformed URI is rewrapped; other exceptions reach the caller unchanged after
			// the finally block closes the streams.
			throw new ArgumentException(string.Format("The specified URI was ill-formed: {0}", urlString), e);
		}
		finally
		{
			if (destinationStream != null)
			{
				destinationStream.Close();
			}

			if (webResponseHandler != null)
			{
				webResponseHandler.CloseResponse();
			}
		}
	}

	/// <summary>
	/// The URLs are alternatives tried in order, stopping at the first that downloads without an
	/// exception. If all fail, the last exception is thrown. A null or empty list is rejected
	/// first.
	/// </summary>
	public void DownloadFiles(List<string> urlStrings, string destinationDirectory, bool doResume)
	{
		if (urlStrings == null)
		{
			throw new ArgumentException("No URLs are specified.");
		}

		if (urlStrings.Count == 0)
		{
			throw new ArgumentException("A list with 0 size is specified.");
		}

		Exception exception = null;

		foreach (string url in urlStrings)
		{
			// Reset for each URL so that an earlier failure does not hide a later success.
			exception = null;
			try
			{
				this.DownloadFile(url, destinationDirectory, doResume);
			}
			catch (Exception e)
			{
				exception = e;
			}
			if (exception == null)
			{
				break;
			}
		}
		if (exception != null)
		{
			throw exception;
		}
	}

	/// <summary>
	/// Returns at once; a failure on the worker thread is not thrown to the caller but passed to
	/// the completed handlers.
	/// </summary>
	public void DownloadFileAsync(string urlString, string destinationDirectory, bool doResume)
	{
		System.Threading.ThreadPool.QueueUserWorkItem(Download, new object[] { urlString, destinationDirectory, doResume});
	}

	public void DownloadFilesAsync(List<string> urlStrings, string destinationDirectory, bool doResume)
	{
		System.Threading.ThreadPool.QueueUserWorkItem(Download, new object[] { urlStrings, destinationDirectory, doResume });
	}

	private void Download(object download)
	{
		// The first argument decides the call: a string means one URL, otherwise a list. A failure
		// reaches the completed handlers as the Error of their AsyncCompletedEventArgs.
		object[] downloadArgs = download as object[];
		try
		{
			if (downloadArgs[0] is string)
			{
				DownloadFile((string)downloadArgs[0], (string)downloadArgs[1], (bool)downloadArgs[2]);
			}
			else
			{
				DownloadFiles((List<string>)downloadArgs[0], (string)downloadArgs[1], (bool)downloadArgs[2]);
			}
		}
		catch (Exception e)
		{
			NotifyDownloadCompleted(e);
		}
	}

	private void NotifyPercentDone(long current, long total)
	{
		ProgressListener handler = mHandler;
		if (handler != null)
			handler(this, new DownloadProgressEventArgs(total, current));
	}
}
