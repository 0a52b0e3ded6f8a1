/*
 * Converts arrays of Business.Adjustment to a binary blob and back. SerializeAdjustmentsToBinary
 * writes each adjustment as a kind byte, then a payload chosen by kind (and, for earnings, by
 * AmountPer), then a four-byte note length and the note's UTF-8 bytes. AdjustmentsFromData walks
 * the same layout record by record until the data runs out. Decimal values are stored as a 32-bit
 * mantissa plus one exponent byte, shrunk to fit by GetMantissaAsInt32. When reading, break times
 * pass through a shared TimeZoneDateTimeAdjuster so they are shifted for the entry's time zone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using prinotix.HoursTracker.Csharp.Portable.Common;

namespace prinotix.HoursTracker.Csharp.Portable.Data
{
    public class AdjustmentsCoder
    {
        /// <summary>
        /// One adjuster, backed by NodaTimeTimeZoneHelper, serves every call of
        /// AdjustmentsFromData, and only Break records use it.
        /// </summary>
        private readonly TimeZoneDateTimeAdjuster _timeZoneDateTimeAdjuster =
            new TimeZoneDateTimeAdjuster(new NodaTimeTimeZoneHelper());

        /// <summary>
        /// Divides by 10, dropping the remainder each time, until the value is at most
        /// int.MaxValue, and counts the divisions so the caller can add that count to the exponent.
        /// Example: 12345678901 is above 2147483647, so one step gives 1234567890 with
        /// digitsRemoved 1, and the dropped final digit is lost. A value already in range comes
        /// back unchanged with digitsRemoved 0.
        /// </summary>
        private int GetMantissaAsInt32(ulong mantissa, out short digitsRemoved)
        {
            digitsRemoved = 0;
            while (mantissa > int.MaxValue)
            {
                mantissa = mantissa/10;
                digitsRemoved++;
            }
            return (int)mantissa;
        }

        /// <summary>
        /// Writes the adjustments in array order into one MemoryStream and returns its bytes, so an
        /// empty array yields an empty byte array. Records carry no length of their own. The reader
        /// learns how many bytes follow only from the kind byte and, for earnings, the AmountPer
        /// byte, so this layout must match AdjustmentsFromData field for field.
        /// </summary>
        public byte[] SerializeAdjustmentsToBinary(Business.Adjustment[] adjustments)
        {
            var stream = new MemoryStream();
            foreach (var adjustment in adjustments)
            {
                var kind = (byte) adjustment.Kind;
                stream.WriteByte(kind);
                switch (adjustment.Kind)
                {
                    case Business.AdjustmentKind.Break:
                        // Break payload: two 8-byte timestamps, start then end, which
                        // AdjustmentsFromData reads back with ReadDouble.
                        var breakStart = adjustment.DateTimeStarted.ToUnixTimestamp();
                        var breakEnd = adjustment.DateTimeEnded.ToUnixTimestamp();
                        stream.Write(BitConverter.GetBytes(breakStart), 0, 8);
                        stream.Write(BitConverter.GetBytes(breakEnd), 0, 8);
                        break;
                    case Business.AdjustmentKind.AddTime:
                    case Business.AdjustmentKind.SubtractTime:
                        // Time payload: hours then minutes as 4-byte ints, each cast to int and
                        // raised to 0 if negative, so -3 hours is stored as 0.
                        int hours = (int) adjustment.Hours;
                        int minutes = (int) adjustment.Minutes;
                        stream.Write(BitConverter.GetBytes(Math.Max(0, hours)), 0, 4);
                        stream.Write(BitConverter.GetBytes(Math.Max(0, minutes)), 0, 4);
                        break;
                    case Business.AdjustmentKind.AddEarnings:
                    case Business.AdjustmentKind.SubtractEarnings:
                        // Earnings records start with the AmountPer byte, which tells the reader
                        // whether one decimal (Hour) or two (Unit, FlatAmount) follow.
                        var amountPer = (byte) adjustment.AmountPer;
                        stream.WriteByte(amountPer);
                        switch (adjustment.AmountPer)
                        {
                            case Business.AdjustmentAmountPer.Hour:
                                ulong amount1;
                                sbyte exponent1;
                                bool isNegative1;
                                // Hour layout: Amount as a 4-byte mantissa, one exponent byte,
                                // then a taxable byte of 1 or 0.
                                adjustment.Amount.ExtractComponents(out amount1, out exponent1, out isNegative1);
                                short digitsRemoved;
                                int amount2 = GetMantissaAsInt32(amount1, out digitsRemoved);
                                // The digits GetMantissaAsInt32 dropped are added to the exponent:
                                // an exponent of 2 with one digit dropped is written as 3.
                                int exponent2 = exponent1 + digitsRemoved;
                                stream.Write(BitConverter.GetBytes(amount2), 0, 4);
                                // Only the first of the four bytes that BitConverter produces is
                                // written, and AdjustmentsFromData reads it back as one signed
                                // byte.
                                stream.Write(BitConverter.GetBytes(exponent2), 0, 1);
                                var taxableHour = (byte)(adjustment.Taxable ? 1 : 0);
                                stream.WriteByte(taxableHour);
                                break;
                            case Business.AdjustmentAmountPer.Unit:
                            case Business.AdjustmentAmountPer.FlatAmount:
                                ulong unit;
                                ulong amount;
                                sbyte exponent;
                                bool isNegative;
                                // Unit and FlatAmount share one layout: Units, then Amount, each
                                // as mantissa and exponent, then the taxable byte. FlatAmount
                                // writes Units too, and the reader reads and discards it, so both
                                // occupy the same bytes.
                                adjustment.Units.ExtractComponents(out unit, out exponent, out isNegative);
                                short digitsRemoved1;
                                int unit2 = GetMantissaAsInt32(unit, out digitsRemoved1);
                                int exponent3 = exponent + digitsRemoved1;
                                stream.Write(BitConverter.GetBytes(unit2), 0, 4);
                                stream.Write(BitConverter.GetBytes(exponent3), 0, 1);
                                // The exponent variable is reused for Amount; as an out argument
                                // it is always overwritten before it is read.
                                adjustment.Amount.ExtractComponents(out amount, out exponent, out isNegative);
                                short digitsRemoved2;
                                int amount3 = GetMantissaAsInt32(amount, out digitsRemoved2);
                                int exponent4 = exponent + digitsRemoved2;
                                stream.Write(BitConverter.GetBytes(amount3), 0, 4);
                                stream.Write(BitConverter.GetBytes(exponent4), 0, 1);
                                var taxable = (byte)(adjustment.Taxable ? 1 : 0);
                                stream.WriteByte(taxable);
                                break;
                        }
                        break;
                    case Business.AdjustmentKind.Mileage:
                        ulong mileageAmount;
                        ulong mileageRate;
                        sbyte mileageExponent;
                        bool mileageIsNegative;
                        // Mileage mirrors the Unit earnings layout without an AmountPer byte.
                        // Units comes first and is read back as the rate, then Amount, read back
                        // as the mileage, then the taxable byte.
                        adjustment.Units.ExtractComponents(out mileageRate, out mileageExponent, out mileageIsNegative);
                        short mileageRateDigitsRemoved;
                        int mileageRateInt = GetMantissaAsInt32(mileageRate, out mileageRateDigitsRemoved);
                        int mileageRateExponent = mileageExponent + mileageRateDigitsRemoved;
                        stream.Write(BitConverter.GetBytes(mileageRateInt), 0, 4);
                        stream.Write(BitConverter.GetBytes(mileageRateExponent), 0, 1);
                        adjustment.Amount.ExtractComponents(out mileageAmount, out mileageExponent, out mileageIsNegative);
                        short mileageAmountDigitsRemoved;
                        int mileageAmountInt = GetMantissaAsInt32(mileageAmount, out mileageAmountDigitsRemoved);
                        int mileageAmountExponent = mileageExponent + mileageAmountDigitsRemoved;
                        stream.Write(BitConverter.GetBytes(mileageAmountInt), 0, 4);
                        stream.Write(BitConverter.GetBytes(mileageAmountExponent), 0, 1);
                        var mileageTaxable = (byte)(adjustment.Taxable ? 1 : 0);
                        stream.WriteByte(mileageTaxable);
                        break;
                    case Business.AdjustmentKind.Tip:
                        ulong tipAmount;
                        sbyte tipsExponent;
                        bool tipsIsNegative;
                        // Tip layout: Amount as mantissa and exponent, then the taxable byte.
                        adjustment.Amount.ExtractComponents(out tipAmount, out tipsExponent, out tipsIsNegative);
                        short tipAmountDigitsRemoved;
                        var tipAmountInt = GetMantissaAsInt32(tipAmount, out tipAmountDigitsRemoved);
                        int tipAmountExponent = tipsExponent + tipAmountDigitsRemoved;
                        stream.Write(BitConverter.GetBytes(tipAmountInt), 0, 4);
                        stream.Write(BitConverter.GetBytes(tipAmountExponent), 0, 1);
                        var taxableTip = (byte)(adjustment.Taxable ? 1 : 0);
                        stream.WriteByte(taxableTip);
                        break;
                    // Any other kind gets no payload, just the kind byte followed by the note.
                    default:
                        break;
                }
                // Every record ends with a note. A null note is written as length 0 with no bytes,
                // the same as an empty string, so the two cannot be told apart after a round trip.
                if (adjustment.Note != null)
                {
                    var noteBytes = Encoding.UTF8.GetBytes(adjustment.Note);
                    // The length counts UTF-8 bytes, not characters; "é" is one character but two
                    // bytes.
                    uint noteLength = (uint)noteBytes.Length;
                    stream.Write(BitConverter.GetBytes(noteLength), 0, 4);
                    stream.Write(noteBytes, 0, (int)noteLength);
                }
                else
                {
                    stream.Write(BitConverter.GetBytes(0), 0, 4);
                }
            }
            // Writing left the position at the end, so it is reset to 0 before the whole stream is
            // copied out.
            var bytes = new byte[stream.Length];
            stream.Position = 0;
            stream.Read(bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Reads records until the data is exhausted, using the kind byte and, for earnings, the
        /// AmountPer byte to know each payload's size. entryTimeZoneName only affects Break
        /// records. The loop has no exit test: it ends when a read reaches the end of the data and
        /// throws EndOfStreamException, and the catch then returns what was built.
        /// </summary>
        public Business.Adjustment[] AdjustmentsFromData(byte[] data, string entryTimeZoneName)
        {
            var adjustments = new List<Business.Adjustment>();
            // A null data array makes the MemoryStream constructor throw ArgumentNullException,
            // which is not caught here. An empty array returns an empty result on the first
            // ReadByte.
            var reader = new BinaryReader(new MemoryStream(data));
            try
            {
                while (true)
                {
                    var kindByte = reader.ReadByte();
                    Business.Adjustment adjustment = null;
                    var kind = (Business.AdjustmentKind) kindByte;
                    switch (kind)
                    {
                        case Business.AdjustmentKind.AddTime:
                        case Business.AdjustmentKind.SubtractTime:
                            // Negative ints are raised to 0 before the cast, since an unchecked
                            // cast of -1 to ulong would give 18446744073709551615.
                            var hours = (ulong) Math.Max(0, reader.ReadInt32());
                            var minutes = (ulong) Math.Max(0, reader.ReadInt32());
                            if (kind == Business.AdjustmentKind.AddTime)
                            {
                                adjustment = Business.Adjustment.CreateAddTimeAdjustment(hours, minutes);
                            }
                            else if (kind == Business.AdjustmentKind.SubtractTime)
                            {
                                adjustment = Business.Adjustment.CreateSubtractTimeAdjustment(hours, minutes);
                            }
                            break;
                        case Business.AdjustmentKind.AddEarnings:
                        case Business.AdjustmentKind.SubtractEarnings:
                            // An AmountPer value other than Hour, Unit or FlatAmount reads no more
                            // bytes and leaves adjustment null.
                            var perType = (Business.AdjustmentAmountPer) reader.ReadByte();
                            switch (perType)
                            {
                                case Business.AdjustmentAmountPer.Hour:
                                    var amount1 = (ulong) Math.Max(0, reader.ReadInt32());
                                    var exponent = reader.ReadSByte();
                                    // Rebuilds the decimal from the clamped mantissa and the
                                    // exponent byte the serializer wrote.
                                    var amountHour = DecimalExtensions.DecimalFromComponents(amount1, exponent);
                                    var taxableHour = reader.ReadByte() != 0;
                                    if (kind == Business.AdjustmentKind.AddEarnings)
                                    {
                                        adjustment = Business.Adjustment.CreateAddEarningsAdjustmentWithAmountPerHour(amountHour);
                                    }
                                    else if (kind == Business.AdjustmentKind.SubtractEarnings)
                                    {
                                        adjustment = Business.Adjustment.CreateSubtractEarningsAdjustmentWithAmountPerHour(amountHour);
                                    }
                                    adjustment.Taxable = taxableHour;
                                    break;
                                case Business.AdjustmentAmountPer.Unit:
                                case Business.AdjustmentAmountPer.FlatAmount:
                                    // The first decimal read is the one written from Units, the
                                    // second the one written from Amount.
                                    var units2 = (ulong) Math.Max(0, reader.ReadInt32());
                                    exponent = reader.ReadSByte();
                                    var amountPerUnitOrMinute = DecimalExtensions.DecimalFromComponents(units2, exponent);
                                    var amount2 = (ulong) Math.Max(0, reader.ReadInt32());
                                    exponent = reader.ReadSByte();
                                    var flatEarnings2 = DecimalExtensions.DecimalFromComponents(amount2, exponent);
                                    var taxable = reader.ReadByte() != 0;
                                    if (kind == Business.AdjustmentKind.AddEarnings)
                                    {
                                        // For FlatAmount the Units value read above is not used;
                                        // reading it only kept the position in step with the
                                        // writer.
                                        if (perType == Business.AdjustmentAmountPer.FlatAmount)
                                        {
                                            adjustment = Business.Adjustment.CreateAddEarningsAdjustmentWithFlatEarnings(flatEarnings2);
                                        }
                                        else if (perType == Business.AdjustmentAmountPer.Unit)
                                        {
                                            // The Amount value is passed first and the Units value
                                            // second, the same order the mileage case uses.
                                            adjustment =
                                                Business.Adjustment.CreateAddEarningsAdjustmentWithAmountPerUnit(
                                                    flatEarnings2, amountPerUnitOrMinute);
                                        }
                                        
                                    }
                                    else if (kind == Business.AdjustmentKind.SubtractEarnings)
                                    {
                                        if (perType == Business.AdjustmentAmountPer.FlatAmount)
                                        {
                                            adjustment = Business.Adjustment.CreateSubtractEarningsAdjustmentWithFlatEarnings(flatEarnings2);
                                        }
                                        else if (perType == Business.AdjustmentAmountPer.Unit)
                                        {
                                            adjustment =
                                                Business.Adjustment.CreateSubtractEarningsAdjustmentWithAmountPerUnit(
                                                    flatEarnings2, amountPerUnitOrMinute);
                                        }
                                    }
                                    adjustment.Taxable = taxable;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case Business.AdjustmentKind.Break:
                            // Both times are shifted by one offset taken at the start instant,
                            // then turned into DateTime values.
                            var startSince1970 = reader.ReadDouble();
                            var endSince1970 = reader.ReadDouble();
                            DateTime start;
                            DateTime end;
                            // With a null entryTimeZoneName no shift is applied, and a zone the
                            // helper cannot resolve falls back to a zero shift inside the
                            // adjuster.
                            _timeZoneDateTimeAdjuster.AdjustStartEndForEntryTimeZone
                                (entryTimeZoneName, startSince1970, endSince1970, out start, out end);
                            adjustment = Business.Adjustment.CreateBreakAdjustment(start, end);
                            break;
                        case Business.AdjustmentKind.Tip:
                            var earnings = (ulong)Math.Max(0, reader.ReadInt32());
                            var tipExponent = reader.ReadSByte();
                            decimal tip = DecimalExtensions.DecimalFromComponents(earnings, tipExponent);
                            var taxableTip = reader.ReadByte() != 0;
                            adjustment = Business.Adjustment.CreateTipAdjustment(tip);
                            adjustment.Taxable = taxableTip;
                            break;
                        case Business.AdjustmentKind.Mileage:
                            // The rate is stored before the mileage, but the factory takes mileage
                            // first, then rate.
                            var rate3 = (ulong)Math.Max(0, reader.ReadInt32());
                            tipExponent = reader.ReadSByte();
                            decimal rate = DecimalExtensions.DecimalFromComponents(rate3, tipExponent);
                            var amount3 = (ulong)Math.Max(0, reader.ReadInt32());
                            tipExponent = reader.ReadSByte();
                            decimal mileage = DecimalExtensions.DecimalFromComponents(amount3, tipExponent);
                            var taxableMileage = reader.ReadByte() != 0;
                            adjustment = Business.Adjustment.CreateMileageAdjustmentWithAmountPerUnit(mileage, rate);
                            adjustment.Taxable = taxableMileage;
                            break;
                        default:
                            break;
                    }
                    // A kind this switch does not handle leaves adjustment null, so nothing is
                    // added, no note length is read, and the next byte is taken as a new kind.
                    if (adjustment != null)
                    {
                        // Read only after a parsed payload, matching the writer, which appends a
                        // note after every payload.
                        var length3 = reader.ReadUInt32();
                        if (length3 > 0)
                        {
                            // ReadBytes returns fewer bytes instead of throwing when the data ends
                            // early, so a cut-off note is decoded from whatever bytes remain.
                            var noteBytes = reader.ReadBytes((int)length3);
                            string note = Encoding.UTF8.GetString(noteBytes, 0, noteBytes.Length);
                            adjustment.Note = note;
                        }
                        adjustments.Add(adjustment);
                    }
                }
            }
            catch (EndOfStreamException)
            {
                // Running out of data mid-record also lands here, so a truncated last record is
                // dropped and every complete record before it is returned.
                return adjustments.ToArray();
            }
        }

    }
}
