/*
 * A list of scored matches that records the highest score, sorts by descending score and filters
 * matches near the top score.
 */
using System;
using System.Collections.Generic;
namespace MeltaFen.Search {
    public class DocumentMatchList<TMatch> : List<TMatch> where TMatch : DocumentMatch {
        private double topScore;
        private static int CompareByScore(TMatch a, TMatch b) {
            return -a.Score.CompareTo(b.Score);
        }
        protected virtual void ResetStats() {
            topScore = 0;
        }
        protected virtual void Examine(TMatch match) {
            topScore = Math.Max(match.Score, topScore);
        }
        public virtual void ComputeStats() {
            ResetStats();
            foreach (TMatch match in this) {
                Examine(match);
            }
        }
        public void SortByScore() {
            Sort(CompareByScore);
        }
        public double TopScore {
            get {
                return topScore;
            }
        }
        /// <summary>
        /// TopScore changes only in ComputeStats, so call it after editing the list. Example: top
        /// 0.9, deviation 0.1 keeps 0.85 but drops 0.7.
        /// </summary>
        public IEnumerable<TMatch> Skim(double deviation) {
            foreach (TMatch match in this) {
                if (topScore - match.Score <= deviation) {
                    yield return match;
                }
            }
        }
    }
}
