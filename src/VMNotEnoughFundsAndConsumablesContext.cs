/*
 * Adds nothing; it only gives VMNotEnoughContext's two properties a separate type.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using EZData;

public class VMNotEnoughFundsAndConsumablesContext : VMNotEnoughContext
{
}
