/*
 * Holds the attributes of one print set as a mutable record and gives it value semantics. Optional
 * values are nullable properties, each paired with a Has* property that is true when a value is
 * present. Both collections start as empty lists and both strings start as empty strings. The copy
 * constructor builds a new instance by running the copy constructors of the sheet, media and
 * engine parameter objects and rebuilding both forecast lists. Equality compares every stored
 * property and compares lists element by element, while GetHashCode XORs the property hashes but
 * takes only the list counts, and ToString renders every property as semicolon-separated
 * snake_case pairs.
 */
namespace Ixvera.IFace.PrintI
{
	public class SetAttributes
	{
		/// <summary>
		/// True whenever SetSize holds a value. The same pattern pairs each nullable property below
		/// with a computed Has* flag. None of these flags is stored, so a flag cannot disagree with
		/// the value it tests.
		/// </summary>
		public bool HasSetSize => this.SetSize != null;
		public int? SetSize { get; set; }

		public bool FirstSetOfCopySet { get; set; }

		/// <summary>
		/// Starts as a fresh SheetPair, so a default instance does not have it null. The copy
		/// constructor sets it to null when the source's value is null, and GetHashCode and
		/// ToString both check for null before using it.
		/// </summary>
		public Ixvera.IFace.PrintI.SheetPair SizeOfFirstSheet { get; set; } = new SheetPair();

		/// <summary>
		/// Defaults to an empty string rather than null. ToString prints 'none' only after it has
		/// been set to null, and an empty value prints as nothing after the equals sign.
		/// </summary>
		public string OutputLocation { get; set; } = "";

		public bool OffsetStacking { get; set; }

		public bool StartOnNewStack { get; set; }

		public Ixvera.IFace.PrintI.StaplePostition StaplePosition { get; set; }

		public bool HasFolding => this.Folding != null;
		/// <summary>
		/// A nullable value type, since equality reads it through GetValueOrDefault and HasValue.
		/// PrintSharpness and both smoothing targets follow the same pattern.
		/// </summary>
		public Ixvera.IFace.PrintI.Folding? Folding { get; set; }

		public Ixvera.IFace.PrintI.MultiFolding MultiFolding { get; set; }

		public Ixvera.IFace.PrintI.Trimming Trimming { get; set; }

		public bool HasTrimmingAdjustX => this.TrimmingAdjustX != null;
		public int? TrimmingAdjustX { get; set; }

		public bool HasTrimmingAdjustZ => this.TrimmingAdjustZ != null;
		public int? TrimmingAdjustZ { get; set; }

		public bool HasExpectedHeight => this.ExpectedHeight != null;
		public int? ExpectedHeight { get; set; }

		public bool PerfectBinding { get; set; }

		public bool HasPerfectBindingCoverMedia => this.PerfectBindingCoverMedia != null;
		/// <summary>
		/// Unlike the first-sheet size, this starts as null, so HasPerfectBindingCoverMedia is
		/// false on a default instance. MediaSizeOfFirstPerfectBinderBodySheet and
		/// EngineJobParameters also start null.
		/// </summary>
		public Ixvera.IFace.PrintI.MediaAttributes PerfectBindingCoverMedia { get; set; }

		public bool HasMediaSizeOfFirstPerfectBinderBodySheet =>	this.MediaSizeOfFirstPerfectBinderBodySheet != null;	

		public Ixvera.IFace.PrintI.SheetPair MediaSizeOfFirstPerfectBinderBodySheet { get; set; }

		public bool ContainsTabs { get; set; }
		/// <summary>
		/// Plain counters with no Has* flag: zero is both the default and a real value. Each
		/// counter enters equality, hashing and ToString directly.
		/// </summary>
		public int NumberOfZFoldedSheets { get; set; }
		public int NumberOfTriFoldOutFoldedSheets { get; set; }
		public int NumberOfHalfFoldedSheets { get; set; }
		public int NumberOfTriFoldInFoldedSheets { get; set; }
		public int NumberOfDoubleParallelFoldedSheets { get; set; }
		public int NumberOfSimpleGateFoldedSheets { get; set; }

		/// <summary>
		/// Compared element by element in equality but represented only by its count in
		/// GetHashCode. The copy constructor copies each element through the MediaAttributes copy
		/// constructor.
		/// </summary>
		public System.Collections.Generic.List<Ixvera.IFace.PrintI.MediaAttributes> MediaForecast { get; set; } = new System.Collections.Generic.List<Ixvera.IFace.PrintI.MediaAttributes>();

		/// <summary>
		/// Kept separately from MediaForecast: no code here ties its length or order to that list,
		/// and equality checks the two lists independently.
		/// </summary>
		public System.Collections.Generic.List<int> MediaForecastIds { get; set; } = new System.Collections.Generic.List<int>();

		public bool SaddlePress { get; set; }

		public bool HasSaddlePressAdjustment => this.SaddlePressAdjustment != null;
		public int? SaddlePressAdjustment { get; set; }

		public Ixvera.IFace.PrintI.InputType InputType { get; set; }

		public bool DisableTonerReduction { get; set; }
		public bool DisableInkVolumeCurves { get; set; }
		public bool DisableUniformityCorrectionCurves { get; set; }
		public bool DisableMediaCalibrationCurves { get; set; }
		public bool DisableMediaAdjustmentCurves { get; set; }

		public bool AlternateTotalCoverageLimitation { get; set; }

		public Ixvera.IFace.PrintI.VolumeToGroupTable VolumeToGroupTable { get; set; }

		public bool HasPrintSharpness => this.PrintSharpness != null;
		public Ixvera.IFace.PrintI.PrintSharpness? PrintSharpness { get; set; }

		public bool HasSmoothingTargetText => this.SmoothingTargetText != null;
		public Ixvera.IFace.PrintI.SmoothingTarget? SmoothingTargetText { get; set; }

		public bool HasSmoothingTargetGraphics => this.SmoothingTargetGraphics != null;
		public Ixvera.IFace.PrintI.SmoothingTarget? SmoothingTargetGraphics { get; set; }

		public bool FirstSetOfJob { get; set; }

		public string FileName { get; set; } = "";

		public int JobId { get; set; }

		public bool Streaming { get; set; }

		public int ResolutionXOfFirstSheet { get; set; }

		public int ResolutionZOfFirstSheet { get; set; }

		public bool HasEngineJobParameters => this.EngineJobParameters != null;
		public Ixvera.IFace.Enginesettings.EngineJobParameters EngineJobParameters { get; set; }

		/// <summary>
		/// Leaves every property at its initializer: empty lists and strings, a new SheetPair, and
		/// null or the type default for the rest.
		/// </summary>
		public SetAttributes()
		{
		}

		/// <summary>
		/// Copies orig one property at a time, so a null orig throws NullReferenceException on the
		/// first read. Properties whose types have copy constructors here get new instances, and
		/// the rest are assigned as they are.
		/// </summary>
		public SetAttributes(Ixvera.IFace.PrintI.SetAttributes orig)
		{
			this.SetSize = orig.SetSize;
			this.FirstSetOfCopySet = orig.FirstSetOfCopySet;
			var firstSheet = orig.SizeOfFirstSheet;
			// A null source sheet yields null here, replacing the SheetPair that the initializer
			// created. As a result a copy can have a null size even though a freshly constructed
			// instance cannot.
			this.SizeOfFirstSheet = firstSheet == null ? null : new Ixvera.IFace.PrintI.SheetPair(firstSheet);
			this.OutputLocation = orig.OutputLocation;
			this.OffsetStacking = orig.OffsetStacking;
			this.StartOnNewStack = orig.StartOnNewStack;
			this.StaplePosition = orig.StaplePosition;
			// Folding, StaplePosition, MultiFolding, Trimming, InputType and VolumeToGroupTable
			// are assigned directly, with no copy constructor call.
			this.Folding = orig.Folding;
			this.MultiFolding = orig.MultiFolding;
			this.Trimming = orig.Trimming;
			this.TrimmingAdjustX = orig.TrimmingAdjustX;
			this.TrimmingAdjustZ = orig.TrimmingAdjustZ;
			this.ExpectedHeight = orig.ExpectedHeight;
			this.PerfectBinding = orig.PerfectBinding;
			var coverMedia = orig.PerfectBindingCoverMedia;
			this.PerfectBindingCoverMedia = coverMedia == null ? null : new Ixvera.IFace.PrintI.MediaAttributes(coverMedia);
			var bodySheet = orig.MediaSizeOfFirstPerfectBinderBodySheet;
			this.MediaSizeOfFirstPerfectBinderBodySheet = bodySheet == null ? null : new Ixvera.IFace.PrintI.SheetPair(bodySheet);
			this.ContainsTabs = orig.ContainsTabs;
			this.NumberOfZFoldedSheets = orig.NumberOfZFoldedSheets;
			this.NumberOfTriFoldOutFoldedSheets = orig.NumberOfTriFoldOutFoldedSheets;
			this.NumberOfHalfFoldedSheets = orig.NumberOfHalfFoldedSheets;
			this.NumberOfTriFoldInFoldedSheets = orig.NumberOfTriFoldInFoldedSheets;
			this.NumberOfDoubleParallelFoldedSheets = orig.NumberOfDoubleParallelFoldedSheets;
			this.NumberOfSimpleGateFoldedSheets = orig.NumberOfSimpleGateFoldedSheets;
			// When the source list is null this block is skipped, and the copy keeps its own empty
			// list from the initializer. A null list in orig therefore becomes an empty one here,
			// and equality treats the copy and orig as different, since it requires both lists to
			// be null or both to be non-null.
			if(orig.MediaForecast != null)
			{
				// Sized to the source count so that adding the copies does not regrow the list.
				this.MediaForecast = new System.Collections.Generic.List<Ixvera.IFace.PrintI.MediaAttributes>(orig.MediaForecast.Count);
				foreach(var element in orig.MediaForecast)
				{
					// Each element goes through the MediaAttributes copy constructor, so the
					// elements of the copy are new objects rather than the source's instances.
					var media = new Ixvera.IFace.PrintI.MediaAttributes(element);
					this.MediaForecast.Add(media);
				}
			}
			if(orig.MediaForecastIds != null)
			{
				// Adding each int value builds a list that is independent of the source list. The
				// same empty-list fallback applies when the source list is null.
				this.MediaForecastIds = new System.Collections.Generic.List<int>(orig.MediaForecastIds.Count);
				foreach(var id in orig.MediaForecastIds)
				{
					this.MediaForecastIds.Add(id);
				}
			}
			this.SaddlePress = orig.SaddlePress;
			this.SaddlePressAdjustment = orig.SaddlePressAdjustment;
			this.InputType = orig.InputType;
			this.DisableTonerReduction = orig.DisableTonerReduction;
			this.DisableInkVolumeCurves = orig.DisableInkVolumeCurves;
			this.DisableUniformityCorrectionCurves = orig.DisableUniformityCorrectionCurves;
			this.DisableMediaCalibrationCurves = orig.DisableMediaCalibrationCurves;
			this.DisableMediaAdjustmentCurves = orig.DisableMediaAdjustmentCurves;
			this.AlternateTotalCoverageLimitation = orig.AlternateTotalCoverageLimitation;
			this.VolumeToGroupTable = orig.VolumeToGroupTable;
			this.PrintSharpness = orig.PrintSharpness;
			this.SmoothingTargetText = orig.SmoothingTargetText;
			this.SmoothingTargetGraphics = orig.SmoothingTargetGraphics;
			this.FirstSetOfJob = orig.FirstSetOfJob;
			this.FileName = orig.FileName;
			this.JobId = orig.JobId;
			this.Streaming = orig.Streaming;
			this.ResolutionXOfFirstSheet = orig.ResolutionXOfFirstSheet;
			this.ResolutionZOfFirstSheet = orig.ResolutionZOfFirstSheet;
			// Handled like the sheet and cover-media properties: null stays null, and any other
			// value goes through its copy constructor.
			var engineJobParameters = orig.EngineJobParameters;
			this.EngineJobParameters = engineJobParameters == null ? null : new Ixvera.IFace.Enginesettings.EngineJobParameters(engineJobParameters);
		}

		/// <summary>
		/// Combines property hashes with XOR, starting from zero, and skips any nullable or
		/// reference property that is null. For the nullable ints, skipping matches what their own
		/// hash of null gives, which is 0. So SetSize 0 and SetSize null both add 0 even though
		/// equality tells them apart; that is allowed because only equal objects must hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 0;
			if(this.SetSize != null)
			{
				result ^= this.SetSize.GetHashCode();
			}
			// A bool hashes to 1 for true and 0 for false, and an int hashes to itself. For
			// example, SetSize 5 with FirstSetOfCopySet true contributes 5 ^ 1 = 4.
			result ^= this.FirstSetOfCopySet.GetHashCode();
			if(this.SizeOfFirstSheet != null)
			{
				result ^= this.SizeOfFirstSheet.GetHashCode();
			}
			if(this.OutputLocation != null)
			{
				result ^= this.OutputLocation.GetHashCode();
			}
			result ^= this.OffsetStacking.GetHashCode();
			result ^= this.StartOnNewStack.GetHashCode();
			result ^= this.StaplePosition.GetHashCode();
			if(this.Folding != null)
			{
				result ^= this.Folding.GetHashCode();
			}
			result ^= this.MultiFolding.GetHashCode();
			result ^= this.Trimming.GetHashCode();
			if(this.TrimmingAdjustX != null)
			{
				result ^= this.TrimmingAdjustX.GetHashCode();
			}
			if(this.TrimmingAdjustZ != null)
			{
				result ^= this.TrimmingAdjustZ.GetHashCode();
			}
			if(this.ExpectedHeight != null)
			{
				result ^= this.ExpectedHeight.GetHashCode();
			}
			result ^= this.PerfectBinding.GetHashCode();
			if(this.PerfectBindingCoverMedia != null)
			{
				result ^= this.PerfectBindingCoverMedia.GetHashCode();
			}
			if(this.MediaSizeOfFirstPerfectBinderBodySheet != null)
			{
				result ^= this.MediaSizeOfFirstPerfectBinderBodySheet.GetHashCode();
			}
			result ^= this.ContainsTabs.GetHashCode();
			result ^= this.NumberOfZFoldedSheets.GetHashCode();
			result ^= this.NumberOfTriFoldOutFoldedSheets.GetHashCode();
			result ^= this.NumberOfHalfFoldedSheets.GetHashCode();
			result ^= this.NumberOfTriFoldInFoldedSheets.GetHashCode();
			result ^= this.NumberOfDoubleParallelFoldedSheets.GetHashCode();
			result ^= this.NumberOfSimpleGateFoldedSheets.GetHashCode();
			// Only the counts of the two lists enter the hash, so instances whose forecast lists
			// differ only in content hash the same. This stays consistent with equality, which
			// requires equal counts before it compares elements.
			if(this.MediaForecast != null)
			{
				result ^= this.MediaForecast.Count.GetHashCode();
			}
			if(this.MediaForecastIds != null)
			{
				result ^= this.MediaForecastIds.Count.GetHashCode();
			}
			result ^= this.SaddlePress.GetHashCode();
			if(this.SaddlePressAdjustment != null)
			{
				result ^= this.SaddlePressAdjustment.GetHashCode();
			}
			result ^= this.InputType.GetHashCode();
			result ^= this.DisableTonerReduction.GetHashCode();
			result ^= this.DisableInkVolumeCurves.GetHashCode();
			result ^= this.DisableUniformityCorrectionCurves.GetHashCode();
			result ^= this.DisableMediaCalibrationCurves.GetHashCode();
			result ^= this.DisableMediaAdjustmentCurves.GetHashCode();
			result ^= this.AlternateTotalCoverageLimitation.GetHashCode();
			result ^= this.VolumeToGroupTable.GetHashCode();
			if(this.PrintSharpness != null)
			{
				result ^= this.PrintSharpness.GetHashCode();
			}
			if(this.SmoothingTargetText != null)
			{
				result ^= this.SmoothingTargetText.GetHashCode();
			}
			if(this.SmoothingTargetGraphics != null)
			{
				result ^= this.SmoothingTargetGraphics.GetHashCode();
			}
			result ^= this.FirstSetOfJob.GetHashCode();
			if(this.FileName != null)
			{
				result ^= this.FileName.GetHashCode();
			}
			result ^= this.JobId.GetHashCode();
			result ^= this.Streaming.GetHashCode();
			result ^= this.ResolutionXOfFirstSheet.GetHashCode();
			result ^= this.ResolutionZOfFirstSheet.GetHashCode();
			if(this.EngineJobParameters != null)
			{
				result ^= this.EngineJobParameters.GetHashCode();
			}
			return result;
		}

		/// <summary>
		/// Accepts any SetAttributes, derived types included, and defers to operator== for the
		/// property comparison. Null or any other type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is Ixvera.IFace.PrintI.SetAttributes && this == (Ixvera.IFace.PrintI.SetAttributes) obj;
		}

		/// <summary>
		/// Value equality over every stored property. The chained &amp;&amp; stops evaluation at
		/// the first mismatch, so later properties are not read once result is false.
		/// </summary>
		public static bool operator==(Ixvera.IFace.PrintI.SetAttributes lhs, Ixvera.IFace.PrintI.SetAttributes rhs)
		{
			// Covers both the both-null case and the same-instance case before any property is
			// read.
			if(object.ReferenceEquals(lhs, rhs)) return true;
			// Exactly one side is null here, so the two differ; past this point neither side is
			// null.
			if(object.ReferenceEquals(lhs, null) || object.ReferenceEquals(rhs, null)) return false;
			bool result = true;
			// Nullable values must match both in value and in HasValue. Null and 0 both give 0
			// from GetValueOrDefault, so the HasValue check is what makes null differ from 0.
			result = result && (lhs.SetSize.GetValueOrDefault() == rhs.SetSize.GetValueOrDefault() && lhs.SetSize.HasValue == rhs.SetSize.HasValue);
			result = result && (lhs.FirstSetOfCopySet == rhs.FirstSetOfCopySet);
			// Uses whatever == operator SheetPair defines, or reference identity if it defines
			// none; the same holds for the other reference-typed properties below.
			result = result && (lhs.SizeOfFirstSheet == rhs.SizeOfFirstSheet);
			// String == compares content, so two empty locations are equal and null differs from
			// an empty string.
			result = result && (lhs.OutputLocation == rhs.OutputLocation);
			result = result && (lhs.OffsetStacking == rhs.OffsetStacking);
			result = result && (lhs.StartOnNewStack == rhs.StartOnNewStack);
			result = result && (lhs.StaplePosition == rhs.StaplePosition);
			result = result && (lhs.Folding.GetValueOrDefault() == rhs.Folding.GetValueOrDefault() && lhs.Folding.HasValue == rhs.Folding.HasValue);
			result = result && (lhs.MultiFolding == rhs.MultiFolding);
			result = result && (lhs.Trimming == rhs.Trimming);
			result = result && (lhs.TrimmingAdjustX.GetValueOrDefault() == rhs.TrimmingAdjustX.GetValueOrDefault() && lhs.TrimmingAdjustX.HasValue == rhs.TrimmingAdjustX.HasValue);
			result = result && (lhs.TrimmingAdjustZ.GetValueOrDefault() == rhs.TrimmingAdjustZ.GetValueOrDefault() && lhs.TrimmingAdjustZ.HasValue == rhs.TrimmingAdjustZ.HasValue);
			result = result && (lhs.ExpectedHeight.GetValueOrDefault() == rhs.ExpectedHeight.GetValueOrDefault() && lhs.ExpectedHeight.HasValue == rhs.ExpectedHeight.HasValue);
			result = result && (lhs.PerfectBinding == rhs.PerfectBinding);
			result = result && (lhs.PerfectBindingCoverMedia == rhs.PerfectBindingCoverMedia);
			result = result && (lhs.MediaSizeOfFirstPerfectBinderBodySheet == rhs.MediaSizeOfFirstPerfectBinderBodySheet);
			result = result && (lhs.ContainsTabs == rhs.ContainsTabs);
			result = result && (lhs.NumberOfZFoldedSheets == rhs.NumberOfZFoldedSheets);
			result = result && (lhs.NumberOfTriFoldOutFoldedSheets == rhs.NumberOfTriFoldOutFoldedSheets);
			result = result && (lhs.NumberOfHalfFoldedSheets == rhs.NumberOfHalfFoldedSheets);
			result = result && (lhs.NumberOfTriFoldInFoldedSheets == rhs.NumberOfTriFoldInFoldedSheets);
			result = result && (lhs.NumberOfDoubleParallelFoldedSheets == rhs.NumberOfDoubleParallelFoldedSheets);
			result = result && (lhs.NumberOfSimpleGateFoldedSheets == rhs.NumberOfSimpleGateFoldedSheets);
			// Both lists must be null or both non-null, so a null list and an empty list are not
			// equal.
			result = result && ((lhs.MediaForecast == null && rhs.MediaForecast == null) || (lhs.MediaForecast != null && rhs.MediaForecast != null));
			if(result && lhs.MediaForecast != null)
			{
				result = result && (lhs.MediaForecast.Count == rhs.MediaForecast.Count);
				// The loop body is empty: the comparison sits in the iterator clause, so element i
				// is compared before i advances, and the condition stops the loop at the first
				// mismatch. With two elements, i=0 compares index 0 and moves to 1, then index 1
				// is compared and i reaches 2, which ends the loop.
				for(var i = 0;result && i < lhs.MediaForecast.Count;result = result && (lhs.MediaForecast[i] == rhs.MediaForecast[i]), ++i)
				{
				}
			}
			result = result && ((lhs.MediaForecastIds == null && rhs.MediaForecastIds == null) || (lhs.MediaForecastIds != null && rhs.MediaForecastIds != null));
			if(result && lhs.MediaForecastIds != null)
			{
				result = result && (lhs.MediaForecastIds.Count == rhs.MediaForecastIds.Count);
				// Same pattern as the forecast loop, comparing the ints at each index.
				for(var j = 0;result && j < lhs.MediaForecastIds.Count;result = result && (lhs.MediaForecastIds[j] == rhs.MediaForecastIds[j]), ++j)
				{
				}
			}
			result = result && (lhs.SaddlePress == rhs.SaddlePress);
			result = result && (lhs.SaddlePressAdjustment.GetValueOrDefault() == rhs.SaddlePressAdjustment.GetValueOrDefault() && lhs.SaddlePressAdjustment.HasValue == rhs.SaddlePressAdjustment.HasValue);
			result = result && (lhs.InputType == rhs.InputType);
			result = result && (lhs.DisableTonerReduction == rhs.DisableTonerReduction);
			result = result && (lhs.DisableInkVolumeCurves == rhs.DisableInkVolumeCurves);
			result = result && (lhs.DisableUniformityCorrectionCurves == rhs.DisableUniformityCorrectionCurves);
			result = result && (lhs.DisableMediaCalibrationCurves == rhs.DisableMediaCalibrationCurves);
			result = result && (lhs.DisableMediaAdjustmentCurves == rhs.DisableMediaAdjustmentCurves);
			result = result && (lhs.AlternateTotalCoverageLimitation == rhs.AlternateTotalCoverageLimitation);
			result = result && (lhs.VolumeToGroupTable == rhs.VolumeToGroupTable);
			result = result && (lhs.PrintSharpness.GetValueOrDefault() == rhs.PrintSharpness.GetValueOrDefault() && lhs.PrintSharpness.HasValue == rhs.PrintSharpness.HasValue);
			result = result && (lhs.SmoothingTargetText.GetValueOrDefault() == rhs.SmoothingTargetText.GetValueOrDefault() && lhs.SmoothingTargetText.HasValue == rhs.SmoothingTargetText.HasValue);
			result = result && (lhs.SmoothingTargetGraphics.GetValueOrDefault() == rhs.SmoothingTargetGraphics.GetValueOrDefault() && lhs.SmoothingTargetGraphics.HasValue == rhs.SmoothingTargetGraphics.HasValue);
			result = result && (lhs.FirstSetOfJob == rhs.FirstSetOfJob);
			result = result && (lhs.FileName == rhs.FileName);
			result = result && (lhs.JobId == rhs.JobId);
			result = result && (lhs.Streaming == rhs.Streaming);
			result = result && (lhs.ResolutionXOfFirstSheet == rhs.ResolutionXOfFirstSheet);
			result = result && (lhs.ResolutionZOfFirstSheet == rhs.ResolutionZOfFirstSheet);
			// Last check; result already holds the conjunction of every earlier comparison.
			result = result && (lhs.EngineJobParameters == rhs.EngineJobParameters);
			return result;
		}

		/// <summary>
		/// Defined as the negation of ==, so both operators agree on every pair, including pairs
		/// with null.
		/// </summary>
		public static bool operator!=(Ixvera.IFace.PrintI.SetAttributes lhs, Ixvera.IFace.PrintI.SetAttributes rhs)
		{
			return !(lhs == rhs);
		}

		/// <summary>
		/// Builds a single line that starts with the type name, followed by one '; key=value' pair
		/// per stored property in declaration order, using snake_case keys.
		/// </summary>
		public override string ToString()
		{
			var result = new System.Text.StringBuilder();
			result.Append("SetAttributes");
			// A null optional value prints as key='none'. For example, SetSize null gives
			// set_size='none', while SetSize 4 gives set_size=4.
			if(this.SetSize != null)
			{
				result.Append("; set_size=");
				result.Append(this.SetSize.ToString());
			}
			else
			{
				result.Append("; set_size='none'");
			}
			result.Append("; first_set_of_copy_set=");
			// bool.ToString yields True or False, capitalised.
			result.Append(this.FirstSetOfCopySet.ToString());
			if(this.SizeOfFirstSheet != null)
			{
				result.Append("; size_of_first_sheet=");
				result.Append(this.SizeOfFirstSheet.ToString());
			}
			else
			{
				result.Append("; size_of_first_sheet='none'");
			}
			if(this.OutputLocation != null)
			{
				result.Append("; output_location=");
				result.Append(this.OutputLocation.ToString());
			}
			else
			{
				result.Append("; output_location='none'");
			}
			result.Append("; offset_stacking=");
			result.Append(this.OffsetStacking.ToString());
			result.Append("; start_on_new_stack=");
			result.Append(this.StartOnNewStack.ToString());
			result.Append("; staple_position=");
			result.Append(this.StaplePosition.ToString());
			if(this.Folding != null)
			{
				result.Append("; folding=");
				result.Append(this.Folding.ToString());
			}
			else
			{
				result.Append("; folding='none'");
			}
			result.Append("; multi_folding=");
			result.Append(this.MultiFolding.ToString());
			result.Append("; trimming=");
			result.Append(this.Trimming.ToString());
			if(this.TrimmingAdjustX != null)
			{
				result.Append("; trimming_adjust_x=");
				result.Append(this.TrimmingAdjustX.ToString());
			}
			else
			{
				result.Append("; trimming_adjust_x='none'");
			}
			if(this.TrimmingAdjustZ != null)
			{
				result.Append("; trimming_adjust_z=");
				result.Append(this.TrimmingAdjustZ.ToString());
			}
			else
			{
				result.Append("; trimming_adjust_z='none'");
			}
			if(this.ExpectedHeight != null)
			{
				result.Append("; expected_height=");
				result.Append(this.ExpectedHeight.ToString());
			}
			else
			{
				result.Append("; expected_height='none'");
			}
			result.Append("; perfect_binding=");
			result.Append(this.PerfectBinding.ToString());
			if(this.PerfectBindingCoverMedia != null)
			{
				result.Append("; perfect_binding_cover_media=");
				result.Append(this.PerfectBindingCoverMedia.ToString());
			}
			else
			{
				result.Append("; perfect_binding_cover_media='none'");
			}
			if(this.MediaSizeOfFirstPerfectBinderBodySheet != null)
			{
				result.Append("; media_size_of_first_perfect_binder_body_sheet=");
				result.Append(this.MediaSizeOfFirstPerfectBinderBodySheet.ToString());
			}
			else
			{
				result.Append("; media_size_of_first_perfect_binder_body_sheet='none'");
			}
			result.Append("; contains_tabs=");
			result.Append(this.ContainsTabs.ToString());
			result.Append("; number_of_Z_folded_sheets=");
			result.Append(this.NumberOfZFoldedSheets.ToString());
			result.Append("; number_of_tri_fold_out_folded_sheets=");
			result.Append(this.NumberOfTriFoldOutFoldedSheets.ToString());
			result.Append("; number_of_half_folded_sheets=");
			result.Append(this.NumberOfHalfFoldedSheets.ToString());
			result.Append("; number_of_tri_fold_in_folded_sheets=");
			result.Append(this.NumberOfTriFoldInFoldedSheets.ToString());
			result.Append("; number_of_double_parallel_folded_sheets=");
			result.Append(this.NumberOfDoubleParallelFoldedSheets.ToString());
			result.Append("; number_of_simple_gate_folded_sheets=");
			result.Append(this.NumberOfSimpleGateFoldedSheets.ToString());
			if(this.MediaForecast != null)
			{
				result.Append("; media_forecast=");
				// string.Join calls ToString on each MediaAttributes, so an empty list prints as
				// [] and two items print as their own texts separated by a comma inside brackets.
				result.Append("[" + string.Join(", ", this.MediaForecast) + "]");
			}
			else
			{
				result.Append("; media_forecast='none'");
			}
			if(this.MediaForecastIds != null)
			{
				result.Append("; media_forecast_ids=");
				result.Append("[" + string.Join(", ", this.MediaForecastIds) + "]");
			}
			else
			{
				result.Append("; media_forecast_ids='none'");
			}
			result.Append("; saddle_press=");
			result.Append(this.SaddlePress.ToString());
			if(this.SaddlePressAdjustment != null)
			{
				result.Append("; saddle_press_adjustment=");
				result.Append(this.SaddlePressAdjustment.ToString());
			}
			else
			{
				result.Append("; saddle_press_adjustment='none'");
			}
			result.Append("; input_type=");
			result.Append(this.InputType.ToString());
			result.Append("; disable_toner_reduction=");
			result.Append(this.DisableTonerReduction.ToString());
			result.Append("; disable_ink_volume_curves=");
			result.Append(this.DisableInkVolumeCurves.ToString());
			result.Append("; disable_uniformity_correction_curves=");
			result.Append(this.DisableUniformityCorrectionCurves.ToString());
			result.Append("; disable_media_calibration_curves=");
			result.Append(this.DisableMediaCalibrationCurves.ToString());
			result.Append("; disable_media_adjustment_curves=");
			result.Append(this.DisableMediaAdjustmentCurves.ToString());
			result.Append("; alternate_total_coverage_limitation=");
			result.Append(this.AlternateTotalCoverageLimitation.ToString());
			result.Append("; volume_to_group_table=");
			result.Append(this.VolumeToGroupTable.ToString());
			if(this.PrintSharpness != null)
			{
				result.Append("; print_sharpness=");
				result.Append(this.PrintSharpness.ToString());
			}
			else
			{
				result.Append("; print_sharpness='none'");
			}
			if(this.SmoothingTargetText != null)
			{
				result.Append("; smoothing_target_text=");
				result.Append(this.SmoothingTargetText.ToString());
			}
			else
			{
				result.Append("; smoothing_target_text='none'");
			}
			if(this.SmoothingTargetGraphics != null)
			{
				result.Append("; smoothing_target_graphics=");
				result.Append(this.SmoothingTargetGraphics.ToString());
			}
			else
			{
				result.Append("; smoothing_target_graphics='none'");
			}
			result.Append("; first_set_of_job=");
			result.Append(this.FirstSetOfJob.ToString());
			// FileName defaults to empty, so it prints 'none' only after it has been set to null.
			if(this.FileName != null)
			{
				result.Append("; file_name=");
				result.Append(this.FileName.ToString());
			}
			else
			{
				result.Append("; file_name='none'");
			}
			result.Append("; job_id=");
			result.Append(this.JobId.ToString());
			result.Append("; streaming=");
			result.Append(this.Streaming.ToString());
			result.Append("; resolution_x_of_first_sheet=");
			result.Append(this.ResolutionXOfFirstSheet.ToString());
			result.Append("; resolution_z_of_first_sheet=");
			result.Append(this.ResolutionZOfFirstSheet.ToString());
			if(this.EngineJobParameters != null)
			{
				result.Append("; engine_job_parameters=");
				result.Append(this.EngineJobParameters.ToString());
			}
			else
			{
				result.Append("; engine_job_parameters='none'");
			}
			return result.ToString();
		}
	}
}
