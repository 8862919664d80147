/*
 * Card states as single-bit flags, so one value can hold several states at once.
 */
using System;

[Flags]
internal enum CardState
{
	LOCKED = 0x1,
	CLOSED = 0x2,
	OPENED = 0x4,
	TAKEN = 0x8,
	PENDING = 0x10
}
