/*
 * Gives a tab type a Context of type T that only subclasses can set.
 */
using EZData;
using UnityEngine;

public abstract class BaseTab<T> : BaseTab where T : Context
{
    public T Context { get; protected set; }
}
