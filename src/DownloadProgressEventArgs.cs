/*
 * Carries a download's byte counts and a whole-number percentage that is fixed when the object is
 * built.
 */
using System;

public class DownloadProgressEventArgs : EventArgs
{
	private int mPercent;
	private long mTotal;
	private long mCurrent;

	public int Percent
	{
		get
		{
			return mPercent;
		}
	} 

	public long TotalFileSize 
	{
		get { return mTotal; }
		set { mTotal = value; }
	} 

	public long CurrentFileSize 
	{
		get { return mCurrent; }
		set { mCurrent = value; }
	} 

	public DownloadProgressEventArgs(long totalFileSize, long currentFileSize)
	{
		mTotal = totalFileSize;
		mCurrent = currentFileSize;
		// Percent truncates, so 512 of 2048 bytes gives 25. A total of zero or below reports 100,
		// and setting the sizes later does not recompute it.
		if (totalFileSize > 0)
		{
			mPercent = (int)(((double)currentFileSize / totalFileSize) * 100);
		} 
		else
		{
			mPercent = 100;
		}
	}
}

/// <summary>
/// Hears a download's progress: FileDownloader calls it after each block it writes.
/// </summary>
public delegate void ProgressListener(object sender, DownloadProgressEventArgs e);
