/*
 * Serializable display layout. ScreenData holds a list of Screen entries, each with width, height,
 * Depth, refresh rate and rotation. Each entry's placement is given as a Position value plus the
 * PositionRelativeTo string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ScreenData: IModelData
	{
		[DataMember]
		public Guid ModelType
		{
			get => this._modelType;

			set => this._modelType = value;
		}

		[DataMember]
		public IList<Screen> ScreenList { get; set; }

		private Guid _modelType = Guid.Parse("C096ECE8-E510-4CB2-9B9D-E3A21B0D4F28");

		/// <summary>
		/// ScreenList starts as an empty list rather than null.
		/// </summary>
		public ScreenData()
		{
			this.ScreenList = new List<Screen>();
		}
	}

	[DataContract]
	public class Screen
	{
		[DataMember]
		public String Header { get; set; }

		[DataMember]
		public int Width { get; set; }

		[DataMember]
		public int Height { get; set; }

		[DataMember]
		public int Depth { get; set; }

		[DataMember]
		public int Refresh { get; set; }

		[DataMember]
		public Orientation OrientationEnum { get; set; }

		[DataMember]
		public Position PositionEnum { get; set; }

		[DataMember]
		public String PositionRelativeTo { get; set; }

		/// <summary>
		/// Each member's numeric value equals its degree count, so casting to int gives 0, 90, 180
		/// or 270.
		/// </summary>
		[DataContract]
		public enum Orientation
		{
			[EnumMember]
			degree0 = 0,

			[EnumMember]
			degree90 = 90,

			[EnumMember]
			degree180 = 180,

			[EnumMember]
			degree270 = 270
		}

		/// <summary>
		/// Members take the implicit values 0 to 3 in declaration order, so reordering them changes
		/// their integer values.
		/// </summary>
		[DataContract]
		public enum Position
		{
			[EnumMember]
			leftof,

			[EnumMember]
			rightof,

			[EnumMember]
			above,

			[EnumMember]
			below
		}
	}
}
