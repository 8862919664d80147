/*
 * Keeps a global stack of screen types for back navigation. Push skips a type equal to the one on
 * top, and the pop methods return null when the stack is empty.
 */
using System;
using System.Collections.Generic;

public static class WindowHistory
{
    private static readonly Stack<Type> history = new Stack<Type>();

    public static void ClearHistoryOnlyForTests()
    {
        history.Clear();
    }

    /// <summary>
    /// Discards depth−1 entries, then pops one. For example, with depth 3 and stack A,B,C,D (D on
    /// top), it drops D and C and returns B.
    /// </summary>
    public static Type PopFromHistory(int depth = 1)
    {
        while (--depth > 0 && history.Count > 0)
            history.Pop();
        return (history.Count > 0) ? history.Pop() : null;
    }

    public static Type Pop()
    {
        return (history.Count > 0) ? history.Pop() : null;
    }

    public static int Count
    {
        get { return history.Count; }
    }

    /// <summary>
    /// Unlike Pop, Peek and PeekEquals throw on an empty stack.
    /// </summary>
    public static Type Peek()
    {
        return history.Peek();
    }

    public static bool PeekEquals(Type equalsToType)
    {
        return history.Peek() == equalsToType;
    }

    public static void Push(Type screenType)
    {
        // The Count check keeps PeekEquals from throwing when the stack is empty.
        if (history.Count == 0 || !PeekEquals(screenType))
            history.Push(screenType);
    }
}
