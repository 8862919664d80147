/*
 * Bindable context for one race slot of a team event; Init sets its name, status number and
 * selected flag.
 */
using EZData;
using EVTELIX.Network.Thrift.Model;
using System;

public class TeamEventRaceContext : EZData.Context
{
    private readonly EZData.Property<string> _privateNameProperty = new EZData.Property<string>();
    private readonly EZData.Property<int> _privateStatusProperty = new EZData.Property<int>();
    private readonly EZData.Property<bool> _privateSelectedProperty = new EZData.Property<bool>();

    public TeamEventRaceContext()
    {
    }

    private static readonly String[] names = {"I","II","III","IV","V","VI","VII","VIII","IX","X"};

    public void Init(int pos, ShortOpponentGame race, Boolean selected)
    {
        // Status is 0 for an unused race, 1 for used and lost, and 2 for used and won.
        Status = race.Used ? race.Win ? 2 : 1 : 0;
        Selected = selected;
        Name = pos >= 10 ? (names[9] + names[pos - 10]) : (names[pos]);
    }

    public EZData.Property<string> NameProperty
    {
        get { return _privateNameProperty; }
    }

    public string Name
    {
        get { return NameProperty.GetValue(); }
        set { NameProperty.SetValue(value); }
    }

    public EZData.Property<int> StatusProperty
    {
        get { return _privateStatusProperty; }
    }

    public int Status
    {
        get { return StatusProperty.GetValue(); }
        set { StatusProperty.SetValue(value); }
    }

    public EZData.Property<bool> SelectedProperty
    {
        get { return _privateSelectedProperty; }
    }

    public bool Selected
    {
        get { return SelectedProperty.GetValue(); }
        set { SelectedProperty.SetValue(value); }
    }
}
