/*
 * Defines a flat record for one timed work entry and a binary codec for lists of pay items such as
 * time ranges, added or deducted time, premiums, deductions and expenses. Serialize writes each
 * item as a kind byte, then a payload chosen by that kind, then a length-prefixed UTF-8 note.
 * Deserialize reads the same layout back until the bytes run out, and passes time ranges through
 * TimeZoneConverter using the zone name it is given. Decimal amounts travel as a 4-byte mantissa
 * plus one exponent byte, split by AmountCodec.Decompose and shrunk by FitToInt32.
 */
namespace TimeTracking
{
    /// <summary>
    /// Plain property bag for one work entry with its job settings; nothing here checks or converts
    /// any value, so start/end doubles, overtime thresholds and flags are stored exactly as
    /// assigned.
    /// </summary>
    public sealed class TimeEntryRecord
    {
        public TimeEntryRecord()
        {
        }

        public int TimeWorkedEntryId
        {
            get;
            set;
        }

        public int JobId
        {
            get;
            set;
        }

        public double DateTimeStartedSince1970
        {
            get;
            set;
        }

        public double DateTimeEndedSince1970
        {
            get;
            set;
        }

        public double EffectiveHourlyRate
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string JobName
        {
            get;
            set;
        }

        public int DurationRoundingIncrement
        {
            get;
            set;
        }

        public int DurationRoundingStrategy
        {
            get;
            set;
        }

        public int DailyOvertimeRate1
        {
            get;
            set;
        }

        public int DailyOvertimeRate2
        {
            get;
            set;
        }

        public int WeeklyOvertimeRate1
        {
            get;
            set;
        }

        public int WeeklyOvertimeRate2
        {
            get;
            set;
        }

        public int DailyNumberOfHoursForOvertime1
        {
            get;
            set;
        }

        public int DailyNumberOfHoursForOvertime2
        {
            get;
            set;
        }

        public int WeeklyNumberOfHoursForOvertime1
        {
            get;
            set;
        }

        public int WeeklyNumberOfHoursForOvertime2
        {
            get;
            set;
        }

        public string TimeZone
        {
            get;
            set;
        }

        public int DailyNumberOfMinutesForOvertime1
        {
            get;
            set;
        }

        public int DailyNumberOfMinutesForOvertime2
        {
            get;
            set;
        }

        public int WeeklyNumberOfMinutesForOvertime1
        {
            get;
            set;
        }

        public int WeeklyNumberOfMinutesForOvertime2
        {
            get;
            set;
        }

        public int JobExcludeDailyOvertimeFromWeeklyOvertimeCalculations
        {
            get;
            set;
        }

        public int ExcludeFromOvertimeCalculations
        {
            get;
            set;
        }

        public int ClockedInDueToLocation
        {
            get;
            set;
        }

        public int ClockedOutDueToLocation
        {
            get;
            set;
        }

        public string TagNames
        {
            get;
            set;
        }

        /// <summary>
        /// Raw adjustment bytes; this class never decodes them, so their layout is defined by
        /// whoever fills the property.
        /// </summary>
        public byte[] Adjustments
        {
            get;
            set;
        }
    }
}

namespace TimeTracking
{
    using System;

    /// <summary>
    /// Two doubles with no check that the end comes after the start.
    /// </summary>
    public sealed class DateTimeRange
    {
        public DateTimeRange()
        {
        }

        public double DateTimeStarted { get; set; }

        public double DateTimeEnded { get; set; }
    }
}

namespace TimeTracking
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public sealed class TimeEntrySerializer
    {
        /// <summary>
        /// Built once for each serializer instance and used only by Deserialize, to turn stored
        /// time-range seconds into DateTime values.
        /// </summary>
        private readonly TimeZoneConverter timeZoneConverter = new TimeZoneConverter(new TimeZoneService());

        public TimeEntrySerializer()
        {
        }

        /// <summary>
        /// Divides by 10, truncating, until the value fits in an int, and counts the divisions in
        /// c; e.g. 5,000,000,000 becomes 500,000,000 with c = 1, while any value up to int.MaxValue
        /// returns unchanged with c = 0. Callers add c to the exponent byte they write.
        /// </summary>
        private int FitToInt32(ulong b, out short c)
        {
            c = (short)0;
            while (b > int.MaxValue)
            {
                b = b / 10;
                c = (short)(((int)c) + 1);
            }

            return (int)b;
        }

        /// <summary>
        /// Writes the items in array order into an in-memory stream; numbers come from
        /// BitConverter, so they use the machine's byte order, and an empty array yields an empty
        /// result.
        /// </summary>
        public byte[] Serialize(PayItem[] b)
        {
            var c = new MemoryStream();

            foreach (var adj in b)
            {
                // The kind byte always comes first, because Deserialize switches on it to decide
                // how many bytes follow.
                var typeByte = (byte)adj.AdjustmentType;

                c.WriteByte(typeByte);

                var adjustmentType = adj.AdjustmentType;

                switch (adjustmentType)
                {
                    // Time range payload: two 8-byte doubles of Unix seconds from UnixTimeWriter,
                    // so the item takes 17 bytes before its note.
                    case EntryKind.TimeRange:
                        {
                            var start = adj.DateTimeStarted;
                            var end = adj.DateTimeEnded;

                            var seconds1970Start = UnixTimeWriter.ToUnixTimestampSeconds(start);
                            var seconds1970End = UnixTimeWriter.ToUnixTimestampSeconds(end);

                            c.Write(BitConverter.GetBytes(seconds1970Start), 0, sizeof(double));
                            c.Write(BitConverter.GetBytes(seconds1970End), 0, sizeof(double));
                            break;
                        }
                    // Hours and minutes go out as two 4-byte ints; negative values are written as
                    // 0 by Math.Max, and Deserialize clamps again on read.
                    case EntryKind.DeductedTime:
                    case EntryKind.AddedTime:
                        {
                            var h = (int)adj.Hours;
                            var m = (int)adj.Minutes;

                            c.Write(BitConverter.GetBytes(Math.Max(0, h)), 0, sizeof(int));
                            c.Write(BitConverter.GetBytes(Math.Max(0, m)), 0, sizeof(int));
                            break;
                        }
                    // Deductions and premiums write an extra AmountPer byte, and the rest of the
                    // layout depends on it; any other AmountPer value writes nothing more before
                    // the note.
                    case EntryKind.Deduction:
                    case EntryKind.Premium:
                        {
                            var amountPer = (byte)adj.AmountPer;

                            c.WriteByte(amountPer);

                            var ap = adj.AmountPer;

                            // Fixed layout: 4-byte mantissa, one exponent byte and one taxable
                            // byte. Only the mantissa and exponent from Decompose are written, not
                            // the negative flag.
                            if (ap == AmountKind.Fixed)
                            {
                                // fixed amount
                                ulong value = 0;
                                sbyte exponent = 0;
                                bool negative = false;
                                AmountCodec.Decompose(adj.Amount, ref value, ref exponent, ref negative);
                                var a1 = this.FitToInt32(value, out var a2);

                                // byte plus short is promoted to int here, so a3 is an int; only
                                // its first byte is written below, which is the low byte on
                                // little-endian machines.
                                var a3 = (byte)exponent + a2;

                                c.Write(BitConverter.GetBytes(a1), 0, sizeof(int));
                                c.Write(BitConverter.GetBytes(a3), 0, sizeof(byte));

                                var taxable2 = (byte)(adj.Taxable ? 1 : 0);

                                c.WriteByte(taxable2);
                            }
                            else if (ap == AmountKind.Percent ||
                                ap == AmountKind.PerUnit)
                            {
                                // pcnt
                                ulong value = 0;
                                sbyte exponent = 0;
                                bool negative = false;
                                // Units are written before the amount, and Deserialize reads them
                                // in that same order. value and exponent are passed by ref, so the
                                // second Decompose call overwrites them.
                                AmountCodec.Decompose(adj.Units, ref value, ref exponent, ref negative);
                                var a1 = this.FitToInt32(value, out var a2);
                                // The sum is cast to byte before writing, so exponent plus digits
                                // dropped by FitToInt32 wraps past 255.
                                var unitExponent2 = (byte)(exponent + a2);

                                c.Write(BitConverter.GetBytes(a1), 0, sizeof(int));
                                c.Write(BitConverter.GetBytes(unitExponent2), 0, sizeof(byte));

                                AmountCodec.Decompose(adj.Amount, ref value, ref exponent, ref negative);
                                a1 = this.FitToInt32(value, out a2);
                                var amountExponent2 = (byte)(exponent + a2);

                                c.Write(BitConverter.GetBytes(a1), 0, sizeof(int));
                                c.Write(BitConverter.GetBytes(amountExponent2), 0, sizeof(byte));

                                // Taxable is stored as a whole byte, 1 or 0; the reader treats any
                                // non-zero byte as true.
                                var taxable = (byte)(adj.Taxable ? 1 : 0);

                                c.WriteByte(taxable);
                            }

                            break;
                        }
                    // Expense uses the same 6-byte amount layout as a fixed premium or deduction,
                    // but without the AmountPer byte.
                    case EntryKind.Expense:
                        {
                            ulong value = 0;
                            sbyte exponent = 0;
                            bool negative = false;
                            AmountCodec.Decompose(adj.Amount, ref value, ref exponent, ref negative);
                            var a1 = this.FitToInt32(value, out var a2);

                            var a3 = (byte)exponent + a2;

                            c.Write(BitConverter.GetBytes(a1), 0, sizeof(int));
                            c.Write(BitConverter.GetBytes(a3), 0, sizeof(byte));

                            var taxable2 = (byte)(adj.Taxable ? 1 : 0);

                            c.WriteByte(taxable2);

                            break;
                        }
                    // Unit expense writes units first, then amount, each as mantissa plus exponent
                    // byte, then the taxable byte: 11 payload bytes.
                    case EntryKind.UnitExpense:
                        {
                            ulong value = 0;
                            sbyte exponent = 0;
                            bool negative = false;
                            AmountCodec.Decompose(adj.Units, ref value, ref exponent, ref negative);
                            var units = this.FitToInt32(value, out var unitsExponent2);
                            var exp = (byte)exponent + unitsExponent2;

                            c.Write(BitConverter.GetBytes(units), 0, sizeof(int));
                            c.Write(BitConverter.GetBytes(exp), 0, sizeof(byte));

                            AmountCodec.Decompose(adj.Amount, ref value, ref exponent, ref negative);
                            var d1 = this.FitToInt32(value, out var d2);
                            var d3 = (byte)exponent + d2;

                            c.Write(BitConverter.GetBytes(d1), 0, sizeof(int));
                            c.Write(BitConverter.GetBytes(d3), 0, sizeof(byte));

                            var taxable2 = (byte)(adj.Taxable ? 1 : 0);

                            c.WriteByte(taxable2);
                            break;
                        }
                }

                // Every item ends with a 4-byte length and that many UTF-8 bytes, with no
                // terminator. A null note and an empty note both write length 0, and Deserialize
                // then leaves Note unset, so neither survives a round trip as written.
                if (adj.Note != null)
                {
                    var bytes = System.Text.Encoding.UTF8.GetBytes(adj.Note);
                    uint count = (uint)bytes.Length;

                    c.Write(BitConverter.GetBytes(count), 0, sizeof(uint));
                    c.Write(bytes, 0, (int)count);
                }
                else
                {
                    // GetBytes(0) picks the int overload, so exactly 4 zero bytes are written,
                    // matching the uint length the reader expects.
                    c.Write(BitConverter.GetBytes(0), 0, sizeof(uint));
                }
            }

            var d = new byte[c.Length];
            // Writing left the position at the end; without rewinding, Read would copy nothing and
            // the returned array would be all zeros.
            c.Position = 0;

            var n = c.Read(d, 0, d.Length);

            return d;
        }

        /// <summary>
        /// c is the zone name passed to ConvertRange for time ranges; a null name means no offset
        /// is applied. The loop has no count, and its only normal exit is the EndOfStreamException
        /// thrown when a read runs past the end, so an empty array gives an empty result and a
        /// truncated last item is dropped. Other exceptions propagate.
        /// </summary>
        public PayItem[] Deserialize(byte[] b, string c)
        {
            List<PayItem> d = new List<PayItem>();

            var reader = new BinaryReader(new MemoryStream(b));

            try
            {
                while (true)
                {
                    // Reading the kind byte at the exact end of the data throws and ends the loop
                    // cleanly.
                    byte type = reader.ReadByte();

                    PayItem adjustment = null;

                    // A kind byte that matches no case leaves adjustment null, so no payload or
                    // note length is read, and the next byte is taken as a new kind.
                    EntryKind adjustmentType = (EntryKind)type;

                    switch (adjustmentType)
                    {
                        case EntryKind.DeductedTime:
                        case EntryKind.AddedTime:
                            {
                                // Both values are clamped at 0 again, so negative stored ints
                                // become 0 hours or minutes.
                                int h = Math.Max(0, reader.ReadInt32()), m = Math.Max(0, reader.ReadInt32());

                                if (adjustmentType == EntryKind.AddedTime)
                                {
                                    adjustment = PayItem.CreateAddedTime((ulong)h, (ulong)m);
                                }
                                else if (adjustmentType == EntryKind.DeductedTime)
                                {
                                    adjustment = PayItem.CreateDeductedTime((ulong)h, (ulong)m);
                                }

                                break;
                            }
                        case EntryKind.Deduction:
                        case EntryKind.Premium:
                            {
                                var amountPer = (AmountKind)reader.ReadByte();

                                // Must test the same AmountPer values as Serialize, or the reader
                                // falls out of step with the written bytes.
                                if (amountPer == AmountKind.Fixed)
                                {
                                    // fixed amount
                                    var amount = (int)Math.Max(0, reader.ReadInt32());
                                    // The exponent byte is read as signed, so a byte written as
                                    // 128 to 255 comes back negative.
                                    var amountExponent = reader.ReadSByte();
                                    var a1 = AmountCodec.Compose((ulong)amount, amountExponent, false);
                                    var taxable = reader.ReadByte() != 0;

                                    if (adjustmentType == EntryKind.Premium)
                                    {
                                        adjustment = PayItem.CreatePremiumAmount(a1);
                                    }
                                    else if (adjustmentType == EntryKind.Deduction)
                                    {
                                        adjustment = PayItem.CreateDeductionAmount(a1);
                                    }

                                    adjustment.Taxable = taxable;
                                }
                                else
                                if (amountPer == AmountKind.Percent ||
                                    amountPer == AmountKind.PerUnit)
                                {
                                    // pcent
                                    var u = (int)Math.Max(0, reader.ReadInt32());
                                    var unitsExponent = reader.ReadSByte();
                                    // Units are composed here but used only by the PerUnit
                                    // factories; the Percent factories take just the amount.
                                    var a2 = AmountCodec.Compose((ulong)u, unitsExponent, false);

                                    int amount = (int)Math.Max(0, reader.ReadInt32());
                                    var amountExponent = reader.ReadSByte();
                                    var a1 = AmountCodec.Compose((ulong)amount, amountExponent, false);

                                    var taxable = reader.ReadByte() != 0;

                                    if (adjustmentType == EntryKind.Deduction)
                                    {
                                        if (amountPer == AmountKind.Percent)
                                        {
                                            // pcnt of job rate
                                            adjustment = PayItem.CreateDeductionPercent(a1);
                                        }
                                        else if (amountPer == AmountKind.PerUnit)
                                        {
                                            // units x job rate ($)
                                            adjustment = PayItem.CreateDeductionPerUnit(a1, a2);
                                        }
                                    }
                                    else if (adjustmentType == EntryKind.Premium)
                                    {
                                        if (amountPer == AmountKind.Percent)
                                        {
                                            // pcnt of job rate
                                            adjustment = PayItem.CreatePremiumPercent(a1);
                                        }
                                        else if (amountPer == AmountKind.PerUnit)
                                        {
                                            // units x job rate ($)
                                            adjustment = PayItem.CreatePremiumPerUnit(a1, a2);
                                        }
                                    }

                                    adjustment.Taxable = taxable;
                                }
                                else
                                {
                                    // For any other AmountPer, Serialize wrote only the note after
                                    // this byte, so this reads the note's length and skips its
                                    // bytes. The item stays null and is dropped, and the note
                                    // length is not read a second time.
                                    reader.ReadBytes((int)reader.ReadUInt32());
                                }

                                break;
                            }
                        case EntryKind.TimeRange:
                            {
                                var start = reader.ReadDouble();
                                var end = reader.ReadDouble();

                                // Stored seconds are shifted by the zone offset (if any) before
                                // becoming DateTime values, so the result depends on the zone name
                                // passed in.
                                this.timeZoneConverter.ConvertRange(c, start, end, out var dateTimeL, out var dateTimeE);

                                adjustment = PayItem.CreateTimeRange(dateTimeL, dateTimeE);

                                break;
                            }
                        case EntryKind.Expense:
                            {
                                // Expense reads the same mantissa, exponent and taxable sequence
                                // that Serialize wrote for it.
                                int amount = (int)Math.Max(0, reader.ReadInt32());
                                var amountExponent = reader.ReadSByte();
                                var a1 = AmountCodec.Compose((ulong)amount, amountExponent, false);
                                var taxable = reader.ReadByte() != 0;

                                adjustment = PayItem.CreateExpense(a1);
                                adjustment.Taxable = taxable;
                                break;
                            }
                        case EntryKind.UnitExpense:
                            {
                                int unit = (int)Math.Max(0, reader.ReadInt32());
                                var unitsExponent = reader.ReadSByte();
                                var a1 = AmountCodec.Compose((ulong)unit, unitsExponent, false);

                                int amount = (int)Math.Max(0, reader.ReadInt32());
                                var amountExponent = reader.ReadSByte();
                                var a2 = AmountCodec.Compose((ulong)amount, amountExponent, false);

                                var taxable = reader.ReadByte() != 0;

                                // The factory takes the amount first and the units second, the
                                // reverse of the order they are read.
                                adjustment = PayItem.CreateUnitExpense(a2, a1);
                                adjustment.Taxable = taxable;
                                break;
                            }
                    }

                    // The note length is read only when an item was built; unknown kinds and
                    // skipped AmountPer values have already consumed, or never reach, their note
                    // bytes.
                    if (adjustment != null)
                    {
                        var countNote = reader.ReadUInt32();

                        // A zero length leaves Note at whatever the factory set, which is how null
                        // and empty notes both come back.
                        if (countNote > 0)
                        {
                            var bytesNote = reader.ReadBytes((int)countNote);
                            var note = System.Text.Encoding.UTF8.GetString(bytesNote, 0, bytesNote.Length);

                            adjustment.Note = note;
                        }

                        d.Add(adjustment);
                    }
                }
            }
            catch (System.IO.EndOfStreamException)
            {
                // Reaching the end of the stream is the normal way out, returning every item
                // completed so far.
                var adjustments = d.ToArray();
                return adjustments;
            }
        }
    }

    /// <summary>
    /// Turns pairs of Unix-second values into DateTime values, applying an offset for a named time
    /// zone from the injected service.
    /// </summary>
    public sealed class TimeZoneConverter
    {
        private readonly ITimeZoneService timeZoneService;

        public TimeZoneConverter(ITimeZoneService b)
        {
            timeZoneService = b;
        }

        /// <summary>
        /// With a zone name, one offset is looked up at the start time c and subtracted from both
        /// ends; e.g. a +2 hour offset (7200 s) turns start 1,000,000 into 992,800 and end
        /// 1,003,600 into 996,400. The end uses the start's offset even if the zone's offset
        /// differs at the end time. A null name skips the shift.
        /// </summary>
        public void ConvertRange(string b, double c, double d, out System.DateTime e, out System.DateTime f)
        {
            if (b != null)
            {
                var timeZoneOffsetFromLocation = this.GetTimeZoneOffset(c, b);
                c -= timeZoneOffsetFromLocation.TotalSeconds;
                d -= timeZoneOffsetFromLocation.TotalSeconds;
            }

            var timeSince1970 = EpochConverter.UnixTimestampSecondsToTime(c);
            var timeSince1970End = EpochConverter.UnixTimestampSecondsToTime(d);

            e = timeSince1970;
            f = timeSince1970End;
        }

        /// <summary>
        /// Any exception from the service, such as one for an unrecognised zone name, yields a zero
        /// offset, so the range is converted unshifted instead of failing.
        /// </summary>
        private System.TimeSpan GetTimeZoneOffset(double b, string c)
        {
            try
            {
                return this.timeZoneService.GetOffset(b, c);
            }
            catch (Exception)
            {
                return TimeSpan.Zero;
            }
        }
    }
}
