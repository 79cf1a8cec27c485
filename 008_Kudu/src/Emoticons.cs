/*
 * Static lookup tables for emoticons: each Type maps to the list of text forms that stand for it
 * and to the path of its PNG under an Images folder beside the executable. The static constructor
 * fills them in a fixed order: InitText builds the per-type lists, BuildTypeToTextDict stores
 * those list references, and BuildImageLocationDict sets mImageDir and the paths. The string field
 * initializers run before the static constructor body, so the text constants are already set when
 * InitText reads them. Both lookups fall back to Happy for a value with no entry.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Kudu {
	internal class Emoticons {
		public enum Type {
			Angry,
			BigGrin,
			Cool,
			Crying,
			Devil,
			Happy,
			Laughing,
			Sad,
			Surprised,
			TongueOut,
			Winking,
			Worried
		} ;

		static Emoticons() {
			// InitText must come first: the dictionary stores the list references as they are at
			// that moment, so building it earlier would store nulls.
			InitText();
			BuildTypeToTextDict();
			BuildImageLocationDict();
		}

		/// <summary>
		/// Returns the shared list itself, not a copy, so a caller that edits it changes the table
		/// for every later caller. Every declared Type has an entry, so the Happy fallback is
		/// reached only by a cast value such as (Type)99. The first item is the form with a nose
		/// where one exists, e.g. Sad gives ":-(" then ":("; Crying and Laughing have one item
		/// each.
		/// </summary>
		public static List<string> GetText(Type t) {
			if (mEmoticonTypeToTextDict.ContainsKey(t)) {
				return mEmoticonTypeToTextDict[t];
			} else {
				return mEmoticonTypeToTextDict[Type.Happy];
			}
		}

		/// <summary>
		/// Example: Type.Sad gives the startup folder followed by \Images\Sad.png; an unknown value
		/// gets the Happy image path.
		/// </summary>
		public static string EmoticonImageLocation(Type t) {
			if (mEmoticonImageLocationDict.ContainsKey(t)) {
				return mEmoticonImageLocationDict[t];
			} else {
				return mImageDir + mImageHappy;
			}
		}

		private static void InitText() {
			mAngryText = new List<string>();
			mAngryText.Add(mAngryWithNose);
			mAngryText.Add(mAngry);

			mBigGrinText = new List<string>();
			mBigGrinText.Add(mBigGrinWithNose);
			mBigGrinText.Add(mBigGrin);

			mCoolText = new List<string>();
			mCoolText.Add(mCoolWithNose);
			mCoolText.Add(mCool);

			mCryingText = new List<string>();
			mCryingText.Add(mCrying);

			mDevilText = new List<string>();
			mDevilText.Add(mDevilWithNose);
			// Devil's second entry is the HTML-escaped form "&gt;:)", so it matches text whose ">"
			// has been turned into an entity.
			mDevilText.Add(mDevilWithEscape);

			mHappyText = new List<string>();
			mHappyText.Add(mHappyWithNose);
			mHappyText.Add(mHappy);

			mLaughingText = new List<string>();
			mLaughingText.Add(mLaughing);

			mSadText = new List<string>();
			mSadText.Add(mSadWithNose);
			mSadText.Add(mSad);

			mSurprisedText = new List<string>();
			mSurprisedText.Add(mSurprisedWithNose);
			mSurprisedText.Add(mSurprised);

			mTongueOutText = new List<string>();
			mTongueOutText.Add(mTongueOutWithNose);
			mTongueOutText.Add(mTongueOut);

			mWinkingText = new List<string>();
			mWinkingText.Add(mWinkingWithNose);
			mWinkingText.Add(mWinking);

			mWorriedText = new List<string>();
			mWorriedText.Add(mWorriedWithNose);
			mWorriedText.Add(mWorried);
		}

		private static void BuildTypeToTextDict() {
			mEmoticonTypeToTextDict = new Dictionary<Type, List<string>>();
			mEmoticonTypeToTextDict.Add(Type.Angry, mAngryText);
			mEmoticonTypeToTextDict.Add(Type.BigGrin, mBigGrinText);
			mEmoticonTypeToTextDict.Add(Type.Cool, mCoolText);
			mEmoticonTypeToTextDict.Add(Type.Crying, mCryingText);
			mEmoticonTypeToTextDict.Add(Type.Devil, mDevilText);
			mEmoticonTypeToTextDict.Add(Type.Happy, mHappyText);
			mEmoticonTypeToTextDict.Add(Type.Laughing, mLaughingText);
			mEmoticonTypeToTextDict.Add(Type.Sad, mSadText);
			mEmoticonTypeToTextDict.Add(Type.Surprised, mSurprisedText);
			mEmoticonTypeToTextDict.Add(Type.TongueOut, mTongueOutText);
			mEmoticonTypeToTextDict.Add(Type.Winking, mWinkingText);
			mEmoticonTypeToTextDict.Add(Type.Worried, mWorriedText);
		}

		private static void BuildImageLocationDict() {
			// Application.StartupPath is the WinForms folder of the running executable; the
			// directory is fixed once, when the class is first used.
			mImageDir = Application.StartupPath + "\\Images\\";
			mEmoticonImageLocationDict = new Dictionary<Type, string>();
			mEmoticonImageLocationDict.Add(Type.Angry, mImageDir + mImageAngry);
			mEmoticonImageLocationDict.Add(Type.BigGrin, mImageDir + mImageBigGrin);
			mEmoticonImageLocationDict.Add(Type.Cool, mImageDir + mImageCool);
			mEmoticonImageLocationDict.Add(Type.Crying, mImageDir + mImageCrying);
			mEmoticonImageLocationDict.Add(Type.Devil, mImageDir + mImageDevil);
			mEmoticonImageLocationDict.Add(Type.Happy, mImageDir + mImageHappy);
			mEmoticonImageLocationDict.Add(Type.Laughing, mImageDir + mImageLaughing);
			mEmoticonImageLocationDict.Add(Type.Sad, mImageDir + mImageSad);
			mEmoticonImageLocationDict.Add(Type.Surprised, mImageDir + mImageSurprised);
			mEmoticonImageLocationDict.Add(Type.TongueOut, mImageDir + mImageTongueOut);
			mEmoticonImageLocationDict.Add(Type.Winking, mImageDir + mImageWinking);
			mEmoticonImageLocationDict.Add(Type.Worried, mImageDir + mImageWorried);
		}

		/// <summary>
		/// Filled once by the static constructor and only read afterwards.
		/// </summary>
		private static Dictionary<Type, List<string>> mEmoticonTypeToTextDict;
		private static Dictionary<Type, string> mEmoticonImageLocationDict;

		/// <summary>
		/// These nose forms are placed first in their lists, so GetText(t)[0] returns them and
		/// EditorMenu inserts them.
		/// </summary>
		private static string mAngryWithNose = "X-(";
		private static string mBigGrinWithNose = ":-D";
		private static string mCoolWithNose = "8-)";
		private static string mCrying = ":'(";
		private static string mDevilWithNose = ":-@";
		private static string mHappyWithNose = ":-)";
		private static string mLaughing = ":))";
		private static string mSadWithNose = ":-(";
		private static string mSurprisedWithNose = ":-O";
		private static string mTongueOutWithNose = ":-P";
		private static string mWinkingWithNose = ";-)";
		private static string mWorriedWithNose = ":-S";

		private static string mAngry = "X(";
		private static string mBigGrin = ":D";
		private static string mCool = "8)";
		private static string mDevil = ">:)";
		private static string mHappy = ":)";
		private static string mSad = ":(";
		private static string mSurprised = ":O";
		private static string mTongueOut = ":P";
		private static string mWinking = ";)";
		private static string mWorried = ":S";

		private static string mDevilWithEscape = "&gt;:)";

		/// <summary>
		/// Per-type lists of equivalent text forms, created in InitText and shared by reference
		/// with mEmoticonTypeToTextDict.
		/// </summary>
		private static List<string> mAngryText;
		private static List<string> mBigGrinText;
		private static List<string> mCoolText;
		private static List<string> mCryingText;
		private static List<string> mDevilText;
		private static List<string> mHappyText;
		private static List<string> mLaughingText;
		private static List<string> mSadText;
		private static List<string> mSurprisedText;
		private static List<string> mTongueOutText;
		private static List<string> mWinkingText;
		private static List<string> mWorriedText;

		/// <summary>
		/// File names only; BuildImageLocationDict prefixes them with mImageDir.
		/// </summary>
		private static string mImageAngry = "Angry.png";
		private static string mImageBigGrin = "BigGrin.png";
		private static string mImageCool = "Cool.png";
		private static string mImageCrying = "Crying.png";
		private static string mImageDevil = "Devil.png";
		private static string mImageHappy = "Happy.png";
		private static string mImageLaughing = "Laughing.png";
		private static string mImageSad = "Sad.png";
		private static string mImageSurprised = "Surprised.png";
		private static string mImageTongueOut = "TongueOut.png";
		private static string mImageWinking = "Winking.png";
		private static string mImageWorried = "Worried.png";
		private static string mImageDir;
	}
}
