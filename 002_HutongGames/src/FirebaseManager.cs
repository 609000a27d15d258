using UnityEngine;
using Firebase;
using Firebase.Messaging;

using System;
using SimpleJson;

public class FirebaseManager : Singleton<FirebaseManager> {

	protected Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

	private bool _finished;
	public bool FirebaseFinished { 
		get { return _finished; }
		private set { _finished = value; }
	}
	private string _token;
	public string Token { 
		get { return _token; }
		private set { _token = value; }
	}

	void Start()
	{
		firebaseLogin();
	}

	public void RequestToken(System.Action<bool, string> _onTokenReceived)
	{
		// The token may arrive on another thread, so the check and the store are one step.
		lock (tokenLock)
		{
			// Only one waiting callback is kept, so a new request replaces an earlier one.
			tokenReceivedCallback = null;
			// A known token, or the dependency failure, is delivered at once. Otherwise the callback
			// waits for TokenReceived or a dependency failure.
			if (FirebaseFinished)
			{
				_onTokenReceived.Fire(!string.IsNullOrEmpty(Token), Token);
			}
			else
			{
				tokenReceivedCallback = _onTokenReceived;
			}
		}
	}

	System.Action<bool, string> tokenReceivedCallback;
	readonly object tokenLock = new object();

	void firebaseLogin()
	{
		Firebase.FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
			dependencyStatus = task.Result;
			if (dependencyStatus == Firebase.DependencyStatus.Available)
			{
				FirebaseMessaging.TokenReceived += delegate(object sender, TokenReceivedEventArgs e) {
					lock (tokenLock)
					{
						FirebaseFinished = true;
						Token = e.Token;
						tokenReceivedCallback.Fire(true, Token);
					}
				};
				Firebase.Messaging.FirebaseMessaging.MessageReceived += delegate(object sender, Firebase.Messaging.MessageReceivedEventArgs e) {
				};
			}
			else
			{
				// When dependencies are unavailable, the manager finishes with an empty token and
				// reports false.
				lock (tokenLock)
				{
					FirebaseFinished = true;
					Token = string.Empty;
					tokenReceivedCallback.Fire(false, string.Empty);
				}
			}
		});
	}

}
