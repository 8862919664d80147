/*
 * Holds the last career stage and race with its stage info, stored either as a versioned binary
 * record or mapped to and from the thrift LastCareerStageRaceData.
 */
using System.IO;
using EVTELIX.Network.Thrift.Model;
using N2O.Util;

public class LastCareerStageRace : IBinarySerializable
{

	private CareerStageInfo stageInfo = new CareerStageInfo();

	public int Stage { get; set; }

	public int Race { get; set; }

	public CareerStageInfo StageInfo
	{
		get
		{
			return this.stageInfo;
		}

		set
		{
			this.stageInfo = value;
		}
	}

	#region serialization
	public void Read( BinaryReader reader )
	{
		// Records below version 2 carry no stage info, so StageInfo keeps its current value, which
		// is a new CareerStageInfo on a fresh object.
		var version = reader.ReadByte();
		Stage = reader.ReadInt32();
		Race = reader.ReadInt32();
		if ( 2 <= version )
		{
			this.StageInfo = reader.ReadThrift<CareerStageInfo>();
		}
	}
	public void GetBinaryData(BinaryWriter writer)
	{
		// Always writes version 2, and the field order must match the order Read uses.
		writer.Write( (byte)2 );
		writer.Write(Stage);
		writer.Write(Race);
		writer.WriteThrift( this.StageInfo );
	}
	#endregion

	#region mapping

	/// <summary>Fills this object from an existing thrift object.</summary>
	public void Read( EVTELIX.Client.Thrift.Model.LastCareerStageRaceData lastCareerStageRaceData )
	{
		this.Stage = lastCareerStageRaceData.Stage;
		this.Race = lastCareerStageRaceData.Race;
		this.StageInfo = lastCareerStageRaceData.CareerStageInfo;
	}

	/// <summary>Creates thrift struct from this object.</summary>
	/// <returns>The thrift.</returns>
	public EVTELIX.Client.Thrift.Model.LastCareerStageRaceData GetThriftData()
	{
		return new EVTELIX.Client.Thrift.Model.LastCareerStageRaceData
		{
			Stage = this.Stage,
			Race = this.Race,
			CareerStageInfo = this.StageInfo
		};
	}
	#endregion
}
