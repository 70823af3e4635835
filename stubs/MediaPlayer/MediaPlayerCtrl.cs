// Stands in for the MediaPlayerCtrl video-player plug-in. Nothing is decoded or drawn: Load looks
// the file up in `folder` (Application.streamingAssetsPath when empty); a missing file is ERROR at
// once, a present one is READY two frames later. A clip lasts one frame per line of its file:
// Play is PLAYING for that many frames, then END. Stop gives STOPPED.
using System.IO;
using UnityEngine;

public class MediaPlayerCtrl : MonoBehaviour
{
	public enum MEDIAPLAYER_STATE { NOT_READY, READY, END, PLAYING, PAUSED, STOPPED, ERROR }

	public string folder;

	MEDIAPLAYER_STATE mState = MEDIAPLAYER_STATE.NOT_READY;
	int mClipFrames;
	int mFramesLeft;

	public void Load(string file)
	{
		string path = Path.Combine(string.IsNullOrEmpty(folder) ? Application.streamingAssetsPath : folder, file);
		if (!File.Exists(path))
		{
			mState = MEDIAPLAYER_STATE.ERROR;
			return;
		}
		mClipFrames = File.ReadAllLines(path).Length;
		mFramesLeft = 2;
		mState = MEDIAPLAYER_STATE.NOT_READY;
	}

	public void Play()
	{
		if (mState == MEDIAPLAYER_STATE.NOT_READY || mState == MEDIAPLAYER_STATE.ERROR) return;
		mFramesLeft = mClipFrames;
		mState = MEDIAPLAYER_STATE.PLAYING;
	}

	public void Stop()
	{
		if (mState == MEDIAPLAYER_STATE.PLAYING || mState == MEDIAPLAYER_STATE.PAUSED) mState = MEDIAPLAYER_STATE.STOPPED;
	}

	public MEDIAPLAYER_STATE GetCurrentState()
	{
		return mState;
	}

	void Update()
	{
		if (mState == MEDIAPLAYER_STATE.NOT_READY && mFramesLeft > 0 && --mFramesLeft == 0) mState = MEDIAPLAYER_STATE.READY;
		else if (mState == MEDIAPLAYER_STATE.PLAYING && --mFramesLeft <= 0) mState = MEDIAPLAYER_STATE.END;
	}
}
