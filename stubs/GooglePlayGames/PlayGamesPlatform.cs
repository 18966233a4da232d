// Stand-in for the Google Play Games services: sign-in, leaderboard bests and achievements, kept in
// memory for this run (a launch of the start) from what the game reports; its answers are written as lines.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		bool conectado;
		bool conectoAntes;
		Dictionary<string, long> mejores = new Dictionary<string, long>();
		List<string> logros = new List<string>();

		/// <summary>Makes one instance Social.Active, lasting for the rest of the run.</summary>
		public static PlayGamesPlatform Activate() {
			if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return conectado; } }

		public void Authenticate(Action<bool> callback) { Authenticate(callback, false); }

		/// <summary>The silent sign-in succeeds only after an earlier sign-in of this run, with no sign-out since.</summary>
		public void Authenticate(Action<bool> callback, bool silencioso) {
			if (!silencioso || conectoAntes) {
				conectado = conectoAntes = true;
				Console.WriteLine("Play Games: signed in");
			}
			callback(conectado);
		}

		public void SignOut() {
			conectado = conectoAntes = false;
			Console.WriteLine("Play Games: signed out");
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (conectado && (!mejores.ContainsKey(board) || score > mejores[board])) {
				mejores[board] = score;
				Console.WriteLine("Play Games: best score " + score + " on " + board);
			}
			callback(conectado);
		}

		public void ReportProgress(string achievement, double progress, Action<bool> callback) {
			if (conectado && progress >= 100 && !logros.Contains(achievement)) {
				logros.Add(achievement);
				Console.WriteLine("Play Games: achievement " + achievement + " unlocked");
			}
			callback(conectado);
		}

		public void ShowLeaderboardUI(string board) {
			Console.WriteLine("Play Games: leaderboard " + board + ", best " + (mejores.ContainsKey(board) ? mejores[board].ToString() : "none"));
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("Play Games: achievements unlocked: " + (logros.Count == 0 ? "none" : string.Join(", ", logros)));
		}
	}
}
