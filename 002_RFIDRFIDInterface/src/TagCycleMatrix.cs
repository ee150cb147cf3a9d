/*
 * Counts reads per tag in numbered cycles and derives, for each cycle, a running mean of reads and
 * an exponential moving average. TagCycleMatrix turns the period count or weighting factor into
 * alpha and forwards each call to a TagCycleList, which keeps one CycleList per tag ID. A
 * CycleList holds one TagCycleEMA per cycle and fills in every missing cycle in between. When
 * full, it drops the oldest entry and passes that entry's totals and EMA to the new first entry.
 * Means and EMAs are worked out on request from the prior cycle, and adding a read clears the
 * stats of that cycle and every later one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RFID.RFIDInterface
{
    public class TagCycleMatrix
    {
        private double alpha;
        private TagCycleList TheMatrix;
        /// <summary>
        /// Inverts alpha = 2/(n+1). For example, 9 periods give alpha 0.2, which rounds back to 9,
        /// and a weighting factor of 0.25 gives round(7) = 7.
        /// </summary>
        public int Periods { get { return (int)Math.Round(2/alpha -1); } }

        public TagCycleMatrix(int periodsInEMA)
        {
            alpha = 2.0 / (periodsInEMA + 1);
            TheMatrix = new TagCycleList(Periods);
        }
        /// <summary>
        /// The factor is used as alpha itself and must lie strictly between 0 and 1 for
        /// GetEMAReadsPerCycle to accept it.
        /// </summary>
        public TagCycleMatrix(float weightingFactor)
        {
            alpha = weightingFactor;
            TheMatrix = new TagCycleList(Periods);
        }

        /// <summary>
        /// Drops all tags and cycles, starting over with an empty list sized from the same period
        /// count.
        /// </summary>
        public void Clear()
        {
            if (TheMatrix != null) TheMatrix.Clear();
            TheMatrix = new TagCycleList(Periods);
        }

        internal ReadCycle GetReadCycle(string tagID, int cycle)
        {
            // This allows us to swap out this behavior to get pseudo time per read.
            return TheMatrix.GetReadCycle(tagID, cycle);
        }

        /// <summary>
        /// Records one read of the tag in the given cycle, creating any missing cycle entries
        /// first.
        /// </summary>
        public TagCycleEMA AddTagCycle(string tagID, int cycle)
        {
            ReadCycle c = GetReadCycle(tagID, cycle);
            return TheMatrix.AddTagCycle(tagID, c);
        }

        public TagCycleEMA GetMeanReadsPerCycle(string tagID, int cycle)
        {
            ReadCycle c = GetReadCycle(tagID, cycle);
            return TheMatrix.GetMeanReadsPerCycle(tagID, c);
        }

        public TagCycleEMA GetEMAReadsPerCycle(string tagID, int cycle)
        {
            ReadCycle c = GetReadCycle(tagID, cycle);
            return TheMatrix.GetEMAReadsPerCycle(tagID, c, alpha);
        }

        /// <summary>
        /// Calls the action on every stored cycle entry, tag by tag, in the order the tags were
        /// first seen.
        /// </summary>
        public void DumpData(Action<TagCycleEMA> action)
        {
            foreach (CycleList list in TheMatrix)
            {
                list.ForEach(action);
            }
        }

        /// <summary>
        /// Holds one tag's cycles, oldest first and contiguous. The capacity of three EMA periods,
        /// 27 entries for 9 periods, is the most kept before the oldest is dropped.
        /// </summary>
        class CycleList : List<TagCycleEMA>
        {
            string _tag;
            public string Tag { get { return _tag; } set { _tag = value; } }
            int _emaPeriods;

            public CycleList(string tag, int emaPeriods)
                : base(emaPeriods * 3)
            {
                _tag = tag;
                _emaPeriods = emaPeriods;
            }

            /// <summary>
            /// Returns the entry for a cycle, filling in empty entries for every cycle up to it
            /// when it is past the end. A cycle before the first kept entry is no longer held and
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            public TagCycleEMA this[ReadCycle readCycle]
            {
                get
                {
                    if (readCycle == ReadCycle.Missing)
                        throw new ArgumentOutOfRangeException("Cannot take the index with a value of ReadCycle.Missing.");

                    // See if this particular cycle exists.
                    int index = FindLastIndex(p => p.Cycle == readCycle);
                    if (index == -1)
                    {
                        // It doesn't, so we need to add all the missing cycles between
                        // the last cycle in the list and the requested cycle.
                        if (Count == 0)
                        {
                            base.Add(new TagCycleEMA(Tag, new ReadCycle(0)));
                        }
                        // Entries are contiguous from this[0], so a missing cycle below it was
                        // trimmed and can no longer be rebuilt.
                        if (readCycle.Value < this[0].Cycle.Value)
                            throw new ArgumentOutOfRangeException("readCycle", readCycle, "The cycle is older than the first cycle kept.");
                        TagCycleEMA last = this[Count - 1];
                        // Appends one entry per cycle up to the requested one: with the last entry
                        // at cycle 3, a request for 6 adds 4, 5 and 6 and returns 6.
                        while (last.Cycle.Value < readCycle.Value)
                        {
                            if (Count >= Capacity)
                            {
                                // Before the head is removed, the next entry q takes over its
                                // carried state. If q is past the EMA period and has no EMA, it
                                // continues the head's EMA or, when the head has none, starts from
                                // its own reads. If q has no total reads, it takes the head's or
                                // starts at 0.
                                TagCycleEMA q = this[1];
                                ReadCycle cycle = q.Cycle;
                                if (cycle.Value > _emaPeriods && !q.HasEMA)
                                {
                                    if (this[0].HasEMA)
                                        q.SetPriorEma(this[0]);
                                    else
                                        q.EMA = new EMA(EMA.AlphaFromPeriod(_emaPeriods), q.Reads, q.Reads); // All the EMAs will be the same.
                                }
                                if (!q.HasTotalReads)
                                {
                                    if (this[0].HasTotalReads)
                                        q.SetPriorReads(this[0]);
                                    else
                                        q.PriorReads = 0;
                                }
                                RemoveAt(0);
                            }
                            // Re-read after a possible RemoveAt, which shifts every index down by
                            // one.
                            last = this[Count - 1];

                            base.Add(new TagCycleEMA(Tag, new ReadCycle(last.Cycle + 1)));
                            last = this[Count - 1];

                        }
                        return last;
                    }
                    return this[index];
                }
            }

            /// <summary>
            /// Hides List.Add to refuse Empty and entries of another tag; the indexer's base.Add
            /// calls skip these checks.
            /// </summary>
            new public void Add(TagCycleEMA item)
            {
                if (item == TagCycleEMA.Empty)
                    throw new ArgumentOutOfRangeException("item", "TagCycleEMA.Empty cannot be added to a CycleList.");
                if (item.Tag != Tag)
                    throw new ArgumentOutOfRangeException("item", item, string.Format("Must have a tag = {0} to add to this CycleList", Tag));
                base.Add(item);
            }
        }

        class TagCycleList : KeyedCollection<string, CycleList>
        {
            int _emaPeriods;

            public TagCycleList(int emaPeriods)
                : base()
            {
                _emaPeriods = emaPeriods;
            }

            /// <summary>
            /// Only wraps the number; the tag ID is not used.
            /// </summary>
            public ReadCycle GetReadCycle(string tagID, int cycleNumber)
            {
                return new ReadCycle(cycleNumber);
            }

            public TagCycleEMA AddTagCycle(string tagID, ReadCycle cycle)
            {
                // This sets the stage for adding a new bin.
                if (string.IsNullOrEmpty(tagID))
                    throw new ArgumentNullException("tagID", "A null or empty tagID cannot be added to a TagCycleList.");
                if (cycle == ReadCycle.Missing)
                    throw new ArgumentOutOfRangeException("cycle", "Cannot add a ReadCycle.Missing value to a TagCycleList.");

                if (!Contains(tagID))
                    Add(new CycleList(tagID, _emaPeriods));

                CycleList list = this[tagID];
                // Stats of the cycle being added to and of every later cycle are cleared, because
                // each later mean and EMA is built from the ones before it.
                if (list.Count > 0)
                {
                    // Since it exists, we want to kill it's statistics;
                    // This is because we'll be adding another lump of reads
                    // to this bin.
                    for (int index = list.FindLastIndex(p => p.Cycle == cycle); index != -1 && index < list.Count; index++)
                    {
                        list[index].ClearStats();
                    }
                }
                TagCycleEMA result = (this[tagID])[cycle];
                // Counts the read through TagCycleEMA's ++ operator and returns what it yields.
                result++;
                return result;
            }

            public TagCycleEMA GetMeanReadsPerCycle(string tagID, ReadCycle cycle)
            {
                if (string.IsNullOrEmpty(tagID))
                    throw new ArgumentNullException("tagID", "The tagID cannot be null or empty.");
                if (cycle == ReadCycle.Missing)
                    throw new ArgumentOutOfRangeException("cycle", "ReadCycle.Missing cannot be passed to GetMeanReadsPerCycle.");
                if (cycle.Value < 0)
                    throw new ArgumentOutOfRangeException("cycle", cycle, "The cycle cannot be a negative number.");

                if (!Contains(tagID))
                    Add(new CycleList(tagID, _emaPeriods));

                TagCycleEMA tce = (this[tagID])[cycle];
                if (tce.HasMean)
                    return tce;

                // Without a mean, the method recurses one cycle back until an entry has one. Each
                // level then sets its prior reads from the level below as the calls return.
                return tce.SetPriorReads(GetMeanReadsPerCycle(tagID, cycle - 1));
            }

            public TagCycleEMA GetEMAReadsPerCycle(string tagID, ReadCycle cycle, double alpha)
            {
                if (string.IsNullOrEmpty(tagID))
                    throw new ArgumentNullException("tagID", "The tagID cannot be null or empty.");
                if (cycle.Value < 0)
                    throw new ArgumentOutOfRangeException("cycle", cycle, "The cycle cannot be a negative number.");
                if (alpha <= 0.0 || alpha >= 1.0)
                    throw new ArgumentOutOfRangeException("alpha", alpha, "Alpha must be > 0 and < 1");
                // Cycles below the EMA period are refused. With a period of 9, cycles 0 to 8
                // throw, cycle 9 is seeded and cycles from 10 onward build on the cycle before.
                if (cycle.Value < EMA.PeriodFromAlpha(alpha))
                    throw new ArgumentOutOfRangeException("cycle", cycle, string.Format("Cycle must be < period of EMA ({0}).", EMA.PeriodFromAlpha(alpha)));

                if (!Contains(tagID))
                    Add(new CycleList(tagID, _emaPeriods));

                TagCycleEMA tce = (this[tagID])[cycle];
                // A stored EMA is reused only when it was made with the same alpha.
                if (tce.HasEMA && tce.EMA.Alpha == alpha)
                    return tce;
                // At the first cycle of the EMA period there is no prior EMA yet,
                // so the EMA is seeded with the mean reads per cycle of the
                // prior cycle. Later cycles build on the prior cycle's EMA.
                if (cycle.Value == EMA.PeriodFromAlpha(alpha))
                {
                    TagCycleEMA prior = GetMeanReadsPerCycle(tagID, cycle - 1);
                    if (!prior.HasMean)
                        throw new Exception(string.Format("Cannot seed EMA because {0} does not have a mean.", prior));
                    // A throwaway entry at the prior cycle whose EMA starts at the prior mean,
                    // used only as the base for this cycle's EMA.
                    TagCycleEMA seed = new TagCycleEMA(tagID, cycle - 1);
                    seed.EMA = new EMA(alpha, prior.Mean, prior.Mean);

                    return tce.SetPriorEma(seed);
                }
                return tce.SetPriorEma(GetEMAReadsPerCycle(tagID, cycle - 1, alpha));
            }

            /// <summary>
            /// The key is read from Tag when a list is added, so Tag must not change afterwards or
            /// lookups by tag ID go wrong.
            /// </summary>
            protected override string GetKeyForItem(CycleList item)
            {
                return item.Tag;
            }
        }
    }
}
