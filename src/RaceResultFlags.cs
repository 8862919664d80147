/*
 * Race result markers as bit flags: NONE is zero and the others combine.
 */
using System;

[Flags]
public enum RaceResultFlags
{
	NONE = 0x0,
	IMPORTANT_RACE = 0x1,
	SPEED_RECORD = 0x2,
	TIME_RECORD = 0x4
}
