/*
 * Opens the response for one download and decides, from any file already in the destination
 * directory, whether to resume. Open first asks for the content length with a separate request,
 * then makes the real request and checks it. It then either deletes the local file or records that
 * file's length as the start offset, re-requesting an HTTP byte range when resuming.
 * FileDownloader then appends ResponseStream to that file.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

class DownloadResponse
{
	private WebResponse mResponse;
	private Stream mResponseStream;
	private long mSize;
	private long mDownloadStartPosition;
	private IWebProxy mProxy;

	public static DownloadResponse Open(string urlString, string destinationDirectory, IWebProxy proxy, bool doResume)
	{
		DownloadResponse webResponseHandler = new DownloadResponse();
		webResponseHandler.mProxy = proxy;
		// A size of -1 means the server gave no length; HasKnownSize is then false and any
		// existing file is deleted below.
		long size = webResponseHandler.GetContentLength(urlString);
		webResponseHandler.mSize = size;
		WebRequest request = webResponseHandler.CreateWebRequest(urlString);

		try
		{
			webResponseHandler.mResponse = request.GetResponse();
		}
		catch (Exception e)
		{
			throw new ArgumentException(string.Format("A problem appeared when tryed to download the following file: {0}, {1}", urlString, e.Message), e);
		}

		CheckForGoodResponse(webResponseHandler.mResponse, urlString);

		// The name is the last path segment of the URI that answered, or its host when the path is
		// empty. For example, example.com/files/a.zip gives a.zip and example.com/ gives
		// example.com. FileDownloader builds the same name, so both refer to one file.
		string nameWithoutDir = Path.GetFileName((webResponseHandler.mResponse.ResponseUri.Host + webResponseHandler.mResponse.ResponseUri.LocalPath).TrimEnd('/'));
		string destinationPath = Path.Combine(destinationDirectory, nameWithoutDir);
		if (!doResume)
		{
			if (File.Exists(destinationPath))
			{
				File.Delete(destinationPath);
			}
		}

		if (!webResponseHandler.HasKnownSize)
		{
			if (File.Exists(destinationPath))
			{
				File.Delete(destinationPath);
			}
		}
		
		// An existing file reaches this point only when resuming. A file longer than the remote
		// size is discarded, and an equal one is kept and leaves ResponseStream empty. A shorter
		// one leads to a range request from its length, so 4096 of 10000 bytes asks for the bytes
		// from 4096 on.
		if (webResponseHandler.HasKnownSize)
		{
			if (File.Exists(destinationPath))
			{
				if (!(webResponseHandler.mResponse is HttpWebResponse))
				{
					// Restart download
					File.Delete(destinationPath);
				}
				else
				{
					webResponseHandler.mDownloadStartPosition = new FileInfo(destinationPath).Length;
					
					if (webResponseHandler.mDownloadStartPosition > size)
					{
						// Restart download
						File.Delete(destinationPath);
						webResponseHandler.mDownloadStartPosition = 0;
					}

					// Assumes there is a partial file stream
					else if (webResponseHandler.mDownloadStartPosition < size)
					{
						webResponseHandler.mResponse.Close();
						
						request = webResponseHandler.CreateWebRequest(urlString);
						((HttpWebRequest)request).AddRange(webResponseHandler.mDownloadStartPosition);

						webResponseHandler.mResponse = request.GetResponse();
						// Any status other than 206 means the whole file came back, so the partial
						// file is dropped and the download restarts from zero on this new
						// response.
						if (((HttpWebResponse)webResponseHandler.mResponse).StatusCode != HttpStatusCode.PartialContent)
						{
							// Remote server doesn't support "resume" feature, restart download
							File.Delete(destinationPath);
							webResponseHandler.mDownloadStartPosition = 0;
						}
					}						
				}
			}
		}

		return webResponseHandler;
	}

	private DownloadResponse()
	{
	}

	private DownloadResponse(WebResponse response, long size, long start)
	{
		this.mResponse = response;
		this.mSize = size;
		this.mDownloadStartPosition = start;
		this.mResponseStream = null;
	}

	private static void CheckForGoodResponse(WebResponse response, string urlString)
	{
		if (response is HttpWebResponse)
		{
			HttpWebResponse httpresponse = (HttpWebResponse)response;
			if (httpresponse.StatusCode == HttpStatusCode.NotFound)
			{
				throw new ArgumentException(string.Format("The file located at {0} is not there.", urlString));
			} 
		}
		else if (response is FtpWebResponse)
		{
			FtpWebResponse ftpRes = (FtpWebResponse)response;
			if (ftpRes.StatusCode == FtpStatusCode.ConnectionClosed)
			{
				throw new ArgumentException(string.Format("The file located at {0} is not there because there is no connection.", urlString));
			}
		} 
	}

	/// <summary>
	/// Exceptions from the request propagate after the finally block closes any response.
	/// </summary>
	private long GetContentLength(string url)
	{
		WebResponse response = null;
		long contentLength = -1;
		try
		{
			response = CreateWebRequest(url).GetResponse();
			contentLength = response.ContentLength;

		}
		finally
		{
			if (response != null)
			{
				response.Close();
			}
		}
		return contentLength;
	}
	
	private WebRequest CreateWebRequest(string url)
	{
		WebRequest request = WebRequest.Create(url);
		if (request is HttpWebRequest)
		{
			request.Credentials = CredentialCache.DefaultCredentials;
			request.Proxy.GetProxy(new Uri("http://google.com"));
			
		}
		if (mProxy != null)
		{
			request.Proxy = mProxy;
		}
		return request;
	}

	public void CloseResponse()
	{
		mResponse.Close();
	}

	public WebResponse Response
	{
		get { return mResponse; }
		set { mResponse = value; }
	} 

	public Stream ResponseStream
	{
		get
		{
			// When the local file already holds Size bytes, nothing is read from the network;
			// otherwise the stream is opened once and cached.
			if (mDownloadStartPosition == mSize)
			{
				return Stream.Null;
			}
			if (mResponseStream == null)
			{
				mResponseStream = mResponse.GetResponseStream();
			}
			return mResponseStream;
		}
	} 

	public long Size
	{
		get { return mSize; }
	}

	public long StartOffset
	{
		get { return mDownloadStartPosition; }
	} 

	public bool HasKnownSize
	{
		get { return mSize > -1; }
	} 
}
