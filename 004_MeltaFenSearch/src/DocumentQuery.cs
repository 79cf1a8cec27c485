using System;
using System.Collections;
using System.Collections.Generic;

namespace MeltaFen.Search
{
	/// <summary>
	/// A query run against a set of documents comprised of the union of the results of much simpler queries.  Each
	/// result set is sorted appropriately such that documents can be efficiently retrieved and merged.
	/// </summary>
	internal class DocumentQuery<TDocument, TMatch, TMatchList> : IEnumerable<TMatch>
		where TDocument : Document<TDocument>
		where TMatch : DocumentMatch<TDocument, TMatch>
		where TMatchList : DocumentMatchList<TMatch>, new()
	{
		#region Construction
		public DocumentQuery()
		{
		}
		#endregion

		#region Implementation
		private int matchLimit = -1;
		private double minimumScore;
		private readonly TMatchList matches = new TMatchList();
		private readonly List<IEnumerable<TMatch>> matchFamily = new List<IEnumerable<TMatch>>();
		private bool preSort;
		private bool matchAll = false;
		private double scoreScaling = 1.0;
		private bool addScores = false;
		private bool normalizeScores = false;

		private IEnumerable<TMatch> Sort(IEnumerable<TMatch> theMatches)
		{
			return preSort ? new SortingWrapper<TMatch>(theMatches) : theMatches;
		}

		private IEnumerable<TMatch> Compress(IEnumerable<TMatch> matchSet)
		{
			IEnumerator<TMatch> matchEnumerator = matchSet.GetEnumerator();

			// An empty sub-query yields nothing and does not throw.
			if (!matchEnumerator.MoveNext())
				yield break;

			TMatch current = matchEnumerator.Current;

			while (matchEnumerator.MoveNext())
			{
				TMatch next = matchEnumerator.Current;

				// Compress only merges adjacent duplicates, so each sub-query's results must
				// already be grouped by document ID.
				if (current.Document.ID != next.Document.ID)
				{
					yield return current;
					current = matchEnumerator.Current;
					continue;
				}

				// Duplicates within one sub-query always keep the highest score, even when
				// AddScores is set.
				current.Score = Math.Max(current.Score, next.Score);
				CombineMatch(current, current, next);
			}

			yield return current;
		}

		private IEnumerable<TMatch> Merge(IEnumerable<TMatch> a, IEnumerable<TMatch> b)
		{
			foreach (MergeResult<TMatch> mr in Merging.Merge<TMatch>(a, b))
			{
				TMatch match = ChooseMatch(mr);
				if (match != null)
					yield return match;
			}
		}

		private IEnumerable<TMatch> Merge(IEnumerable<IEnumerable<TMatch>> theMatchFamily)
		{
			IEnumerator<IEnumerable<TMatch>> matchesEnumerator = theMatchFamily.GetEnumerator();

			if (matchesEnumerator.MoveNext())
			{
				IEnumerable<TMatch> results = Compress(Sort(matchesEnumerator.Current));

				while (matchesEnumerator.MoveNext())
					results = Merge(results, Compress(Sort(matchesEnumerator.Current)));

				return results;
			}
			else
			{
				// With no sub-queries the query returns no results.
				return new TMatch[0];
			}
		}
		#endregion

		#region Extensibility
		protected virtual void CombineMatch(TMatch target, TMatch a, TMatch b)
		{
		}

		protected virtual TMatch ChooseMatch(TMatch a, TMatch b)
		{
			// The merged score is written into a, so it carries through later merges. With
			// AddScores, scores 0.5, 0.3 and 0.4 from three sub-queries add up to 1.2.
			if (addScores)
				a.Score = a.Score + b.Score;
			else
				a.Score = Math.Max(a.Score, b.Score);

			CombineMatch(a, a, b);
			return a;
		}

		protected virtual TMatch ChooseMatch(MergeResult<TMatch> mr)
		{
			switch (mr.Result)
			{
				// Only ItemA holds this document. MatchAll drops it because another sub-query
				// missed it.
				case -1:
					return matchAll ? null : mr.ItemA;

				case 0:
					return ChooseMatch(mr.ItemA, mr.ItemB);

				// Only ItemB holds this document.
				case 1:
					return matchAll ? null : mr.ItemB;

				default:
					return null;
			}
		}

		protected virtual void AdjustMatch(TMatch match)
		{
			// This divides by the number of sub-queries, not by how many matched. The summed 1.2
			// across three sub-queries becomes 0.4, but a lone 0.6 becomes 0.2.
			if (normalizeScores)
				match.Score /= MatchFamily.Count;

			// Scaling runs after normalizing and before the MinimumScore test in GetEnumerator.
			match.Score *= scoreScaling;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Excludes results whose score is not above <see cref="MinimumScore"/>.
		/// </summary>
		public double MinimumScore
		{
			get { return minimumScore; }
			set { minimumScore = value; }
		}

		/// <summary>
		/// Limits the results to at most <see cref="MatchLimit"/>. Throws a <see cref="DocumentMatchLimitException"/>
		/// when the limit is exceeded.  Negative values imply no limit; this is the default.
		/// </summary>
		public int MatchLimit
		{
			get { return matchLimit; }
			set { matchLimit = value; }
		}

		/// <summary>
		/// Only documents matched by every sub-query are returned.
		/// </summary>
		public virtual bool MatchAll
		{
			get { return matchAll; }
			set { matchAll = value; }
		}

		public TMatchList Matches
		{
			get { return matches; }
		}

		public List<IEnumerable<TMatch>> MatchFamily
		{
			get { return matchFamily; }
		}

		/// <summary>
		/// Allows the results to be sorted immediately after the query is performed, but before merging
		/// occurs.  This can be useful if <see cref="GetEnumerator"/> will be called multiple times and if
		/// it is known when <see cref="GetEnumerator"/> will be called that the results will be sorted in
		/// an efficient manner.
		/// </summary>
		public virtual bool PreSort
		{
			get { return preSort; }
			set { preSort = value; }
		}

		/// <summary>
		/// If true, the scores of duplicate entries from different sub-queries are added. Defaults to
		/// false. Unique documents are never affected.
		/// </summary>
		public bool AddScores
		{
			get { return addScores; }
			set { addScores = value; }
		}

		/// <summary>
		/// When <see cref="NormalizeScores"/> and <see cref="AddScores"/> are true, and query is
		/// composed of multiple sub-queries the scores of found documents will reflect an average of the
		/// scores rather than a summation.  Defaults to false.
		/// </summary>
		public bool NormalizeScores
		{
			get { return normalizeScores; }
			set { normalizeScores = value; }
		}

		/// <summary>
		/// All result scores are scaled.  Defaults to 1.0.
		/// </summary>
		public double ScoreScaling
		{
			get { return scoreScaling; }
			set { scoreScaling = value; }
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Set to compute the average of the matching scores for the fields.
		/// </summary>
		public void TakeAverage()
		{
			addScores = true;
			normalizeScores = true;
		}

		public void Execute()
		{
			// Any DocumentMatchLimitException from the enumeration comes out of here.
			matches.AddRange(this);
			matches.ComputeStats();
		}
		#endregion

		#region IEnumerable<TMatch> Members

		public virtual IEnumerator<TMatch> GetEnumerator()
		{
			int count = 0;

			foreach (TMatch match in Merge(matchFamily))
			{
				AdjustMatch(match);

				// The test is strict, so a score equal to the minimum is dropped. With the default
				// of 0, zero scores are dropped too.
				if (match.Score > minimumScore)
				{
					// The limit counts only matches that pass the score filter. With a limit of 0,
					// the first passing match throws, and any matches already yielded stay with
					// the caller.
					if (matchLimit < 0 || count < matchLimit)
					{
						yield return match;
						count++;
					}
					else throw new DocumentMatchLimitException();
				}
			}
		}
		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		#endregion
	}

	internal class DocumentIndexQuery<TDocument, TField, TIndexEntry, TMatch, TMatchList> : DocumentQuery<TDocument, TMatch, TMatchList>
		where TDocument : Document<TDocument>, IDocumentFieldContainer<TField>
		where TField : DocumentField<TField>
		where TIndexEntry : DocumentIndexEntry<TDocument, TField, TIndexEntry>, new()
		where TMatch : DocumentMatch<TDocument, TMatch>, new()
		where TMatchList : DocumentMatchList<TMatch>, new()
	{
		#region Construction
		public DocumentIndexQuery()
		{
		}
		#endregion

		#region Implementation
		private DocumentIndex<TDocument, TField, TIndexEntry> index;
		private TField field;
		private bool byPrefix = false;
		private double defaultScore = 1.0;

		private IEnumerable<TMatch> Convert(string key, IEnumerable<TIndexEntry> entries)
		{
			foreach (TIndexEntry entry in entries)
				yield return CreateMatch(key, entry);
		}

		private void PopulateMatchFamily()
		{
			// Any sub-queries added to MatchFamily by hand are lost whenever Index, Field or
			// ByPrefix is set.
			MatchFamily.Clear();

			// Until both Index and Field are set, the query has no sub-queries and returns
			// nothing.
			if (index != null && field != null)
				foreach (string key in index.Populator.GetKeys(field))
					MatchFamily.Add(Convert(key, GetRange(key)));
		}
		#endregion

		#region Extensibility
		protected virtual TMatch CreateMatch(string key, TIndexEntry entry)
		{
			// Each index entry becomes a new match, even when the same document appears again.
			return new TMatch
			{
				Document = entry.Document,
				Score = ComputeScore(key, entry)
			};
		}

		protected virtual double ComputeScore(string key, TIndexEntry entry)
		{
			return defaultScore;
		}

		protected virtual IEnumerable<TIndexEntry> GetRange(string key)
		{
			return byPrefix ? index.GetPrefixRange(key) : index.GetKeyRange(key);
		}
		#endregion

		#region Properties
		public DocumentIndex<TDocument, TField, TIndexEntry> Index
		{
			get { return index; }
			set
			{
				index = value;
				PopulateMatchFamily();
			}
		}

		public TField Field
		{
			get { return field; }
			set
			{
				field = value;
				PopulateMatchFamily();
			}
		}

		public bool ByPrefix
		{
			get { return byPrefix; }
			set
			{
				byPrefix = value;
				// Prefix ranges are sorted before Compress and Merge. The PreSort override makes
				// ByPrefix the only way to set it, so the two values stay the same.
				base.PreSort = value;
				PopulateMatchFamily();
			}
		}

		public override bool PreSort
		{
			get { return base.PreSort; }
			set { throw new InvalidOperationException("Use the ByPrefix property."); }
		}

		public double DefaultScore
		{
			get { return defaultScore; }
			set { defaultScore = value; }
		}
		#endregion
	}
}
