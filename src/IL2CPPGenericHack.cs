/// <summary>
/// Declares public static fields whose types are closed constructions of generic types such as
/// EZData.Property, EZData.Collection, EZData.VariableContext, BetterList, HitBuilder and THashSet,
/// over primitives, engine types, Thrift model types and UI data types. No field has an initializer
/// and the class has no methods or constructor, so each field holds its type's default value until
/// other code assigns it. The fields share no state with one another; each is a separate typed slot
/// that exists for the lifetime of the application domain.
/// </summary>
public static class IL2CPPGenericHack
{

    /// <summary>
    /// The Property run closes EZData.Property over a wide spread of type arguments: engine assets
    /// and vectors, primitives, enums, model classes, collections and UI data, each giving one
    /// distinct constructed type.
    /// </summary>
    public static EZData.Property<UnityEngine.Texture2D> Unused0;
    public static EZData.Property<bool> Unused1;
    public static EZData.Property<string> Unused2;
    /// <summary>
    /// The type argument here is a Nullable wrapping a model type, which is a different constructed
    /// type from Property over the bare CarClassLevel declared further down.
    /// </summary>
    public static EZData.Property<System.Nullable<EVTELIX.Network.Thrift.Model.CarClassLevel>> Unused3;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.CarClassTier> Unused4;
    public static EZData.Property<int> Unused5;
    public static EZData.Property<long> Unused6;
    public static EZData.Property<float> Unused7;
    public static EZData.Property<UnityEngine.Vector3> Unused8;
    public static EZData.Property<UnityEngine.Color> Unused9;
    public static EZData.Property<NDataContextForShopInfoPanel.CarStats> Unused10;
    /// <summary>
    /// Nullable&lt;int&gt; as the type argument gives a constructed type separate from
    /// Property&lt;int&gt; declared above.
    /// </summary>
    public static EZData.Property<System.Nullable<int>> Unused11;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.EventType> Unused12;
    public static EZData.Property<UnityEngine.Texture2D> Unused13;
    public static EZData.Property<TeamLogoTextured> Unused14;
    /// <summary>
    /// Generic collections can themselves be the type argument, giving a nested construction such
    /// as Property of List of CarClassTier.
    /// </summary>
    public static EZData.Property<System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.CarClassTier>> Unused15;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.RaceDetails> Unused18;
    public static EZData.Property<System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>> Unused19;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.CrewMechanicWorkType> Unused20;
    public static EZData.Property<NDataCrewMember> Unused21;
    /// <summary>
    /// An array type is a valid type argument, so this closes Property over RpmSpeed[] rather than
    /// over RpmSpeed.
    /// </summary>
    public static EZData.Property<CarCalculator.RpmSpeed[]> Unused22;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.GearboxTuning> Unused23;
    /// <summary>
    /// An interface type argument yields Property&lt;IEnumerable&lt;int&gt;&gt;, distinct from any
    /// Property closed over a concrete collection.
    /// </summary>
    public static EZData.Property<System.Collections.Generic.IEnumerable<int>> Unused24;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.TeamEventRestrictions> Unused27;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.TeamEventStage> Unused28;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.CarClassLevel> Unused29;
    public static EZData.Property<UnityEngine.Color> Unused30;
    /// <summary>
    /// Closing over object gives one more construction, separate from every Property closed over a
    /// specific type.
    /// </summary>
    public static EZData.Property<object> Unused31;
    public static EZData.Property<HSBColor> Unused32;
    /// <summary>
    /// This run covers each remaining built-in numeric type, from uint through double, one field
    /// apiece.
    /// </summary>
    public static EZData.Property<uint> Unused33;
    public static EZData.Property<ulong> Unused34;
    public static EZData.Property<short> Unused35;
    public static EZData.Property<ushort> Unused36;
    public static EZData.Property<byte> Unused37;
    public static EZData.Property<sbyte> Unused38;
    public static EZData.Property<decimal> Unused39;
    public static EZData.Property<double> Unused40;
    public static EZData.Property<System.DateTime> Unused41;
    public static EZData.Property<UISpriteData> Unused42;
    public static EZData.Property<UnityEngine.Vector2> Unused43;
    public static EZData.Property<UnityEngine.Vector4> Unused44;
    public static EZData.Property<UnityEngine.Transform> Unused45;
    public static EZData.Property<UnityEngine.Component> Unused46;
    public static EZData.Property<UnityEngine.GameObject> Unused47;
    /// <summary>
    /// Declares the same constructed type as Unused41; the two are still independent storage slots
    /// with separate values.
    /// </summary>
    public static EZData.Property<System.DateTime> Unused48;
    public static EZData.Property<System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.TorqueCurveSample>> Unused49;
    public static EZData.Property<NDataSellingItem> Unused50;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.CustomizationColor> Unused51;
    public static EZData.Property<System.Nullable<EVTELIX.Network.Thrift.Model.EventType>> Unused52;
    public static EZData.Property<NDataCarBooster> Unused54;
    public static EZData.Property<UIAtlas.Sprite> Unused55;
    public static EZData.Property<System.Nullable<EVTELIX.Network.Thrift.Model.CarClassLevel>> Unused56;
    public static EZData.Property<NDataContextForShopInfoPanel.CarStats> Unused57;
    public static EZData.Property<EVTELIX.Network.Thrift.Model.CarClassTier> Unused58;
    public static EZData.Property<System.Collections.Generic.Dictionary<EVTELIX.Network.Thrift.Model.Consumable, int>> Unused59;
    public static EZData.Property<System.Collections.Generic.List<EVTELIX.Network.Thrift.Model.TorqueCurveSample>> Unused62;
    /// <summary>
    /// Future is closed over bool, long and the Thrift TBase type, giving three constructions of
    /// the same generic.
    /// </summary>
    public static EVTELIX.Util.Future<bool> Unused66;
    public static EVTELIX.Util.Future<long> Unused67;
    public static EVTELIX.Util.Future<Thrift.Protocol.TBase> Unused68;
    /// <summary>
    /// Two constructions of NguiVisibilityBindingGeneric, over int and over string.
    /// </summary>
    public static NguiVisibilityBindingGeneric<int> Unused74;
    public static NguiVisibilityBindingGeneric<string> Unused75;
    /// <summary>
    /// The Collection run closes EZData.Collection over UI data item types; every field is a
    /// separate construction with its own default value.
    /// </summary>
    public static EZData.Collection<NDataTuningSlider> Unused96;
    public static EZData.Collection<NDataUndergroundStage> Unused97;
    public static EZData.Collection<NDataCarBooster> Unused98;
    public static EZData.Collection<NDataTeamBooster> Unused100;
    public static EZData.Collection<NDataTeamEvent> Unused103;
    public static EZData.Collection<NDataTeamShortInfo> Unused104;
    public static EZData.Collection<NDataTeamMember> Unused105;
    public static EZData.Collection<NDataTeamJoinRequest> Unused106;
    public static EZData.Collection<NDataTeamMembersGroup> Unused107;
    public static EZData.Collection<CollectionSelectedItem> Unused108;
    public static EZData.Collection<NDataFilterItem> Unused110;
    public static EZData.Collection<NDataContextLeaderboardEntry> Unused111;
    public static EZData.Collection<NDataDecal> Unused113;
    public static EZData.Collection<NDataCustomRims> Unused114;
    public static EZData.Collection<NDataStockPaint> Unused117;
    public static EZData.Collection<NDataCarInfo> Unused119;
    /// <summary>
    /// ReadonlyProperty is closed over int and bool only.
    /// </summary>
    public static EZData.ReadonlyProperty<int> Unused125;
    public static EZData.ReadonlyProperty<bool> Unused126;
    /// <summary>
    /// The VariableContext run closes EZData.VariableContext over data context types, one field per
    /// type argument.
    /// </summary>
    public static EZData.VariableContext<NDataContextRaceRecord> Unused129;
    public static EZData.VariableContext<NDataGearShiftingStats> Unused134;
    public static EZData.VariableContext<NDataTeamBoosters> Unused135;
    public static EZData.VariableContext<NDataMaintenanceProperties> Unused136;
    public static EZData.VariableContext<NDataDriverProperties> Unused137;
    public static EZData.VariableContext<NDataPlayerGearShifts> Unused138;
    public static EZData.VariableContext<NDataTuningPreset> Unused139;
    public static EZData.VariableContext<NDataIntValue> Unused140;
    public static EZData.VariableContext<NDataContextCarRaceStats> Unused141;
    public static EZData.VariableContext<NDataTuningPresets> Unused142;
    public static EZData.VariableContext<NDataUndergroundStage> Unused143;
    public static EZData.VariableContext<NDataUndergroundOpponent> Unused144;
    public static EZData.VariableContext<NDataBlueprint> Unused145;
    public static EZData.VariableContext<NDataTeamBooster> Unused146;
    public static EZData.VariableContext<NDataTeamFullRestrictions> Unused147;
    public static EZData.VariableContext<NDataTeamsSearch> Unused149;
    public static EZData.VariableContext<NDataTeamsCreate> Unused150;
    public static EZData.VariableContext<NDataTeamFullInfo> Unused151;
    public static EZData.VariableContext<NDataTeamEvents> Unused152;
    public static EZData.VariableContext<NDataTeamShortRestrictions> Unused153;
    public static EZData.VariableContext<NDataTeamShortInfo> Unused154;
    public static EZData.VariableContext<NDataTeamsLeadboardFilters> Unused155;
    public static EZData.VariableContext<NDataContextLeaderboardEntry> Unused156;
    public static EZData.VariableContext<NDataDecal> Unused157;
    public static EZData.VariableContext<NDataCategoryUpgradesShort> Unused158;
    /// <summary>
    /// Here the type argument is EZData.Context itself rather than one of the specific data context
    /// types above.
    /// </summary>
    public static EZData.VariableContext<EZData.Context> Unused160;
    /// <summary>
    /// The BetterList run mixes engine types, primitives, colors, vectors and UI component types as
    /// type arguments.
    /// </summary>
    public static BetterList<UnityEngine.Object> Unused161;
    public static BetterList<int> Unused162;
    public static BetterList<UnityEngine.Texture2D> Unused163;
    public static BetterList<string> Unused164;
    public static BetterList<UIWidget> Unused165;
    public static BetterList<UIWidgetContainer> Unused166;
    public static BetterList<UIPanel> Unused168;
    public static BetterList<UnityEngine.Vector3> Unused169;
    public static BetterList<UIDrawCall> Unused170;
    public static BetterList<UnityEngine.Transform> Unused171;
    public static BetterList<UIKeyNavigation> Unused172;
    public static BetterList<UIScrollView> Unused173;
    public static BetterList<UIToggle> Unused174;
    public static BetterList<UnityEngine.Color> Unused176;
    public static BetterList<float> Unused177;
    public static BetterList<UnityEngine.Vector2> Unused178;
    public static BetterList<UnityEngine.Color32> Unused179;
    public static BetterList<UnityEngine.Vector4> Unused180;
    public static BetterList<UIRect> Unused181;
    public static BetterList<UICamera> Unused182;
    public static BetterList<UILabel> Unused184;
    /// <summary>
    /// HitBuilder is closed over seven different type arguments, one field each.
    /// </summary>
    public static HitBuilder<AppViewHitBuilder> Unused187;
    public static HitBuilder<EventHitBuilder> Unused188;
    public static HitBuilder<ExceptionHitBuilder> Unused189;
    public static HitBuilder<ItemHitBuilder> Unused190;
    public static HitBuilder<SocialHitBuilder> Unused191;
    public static HitBuilder<TimingHitBuilder> Unused192;
    public static HitBuilder<TransactionHitBuilder> Unused193;
    /// <summary>
    /// THashSet appears over model types, int and an enum; Unused209, Unused210 and Unused211
    /// repeat the constructed types of Unused204, Unused205 and Unused203.
    /// </summary>
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.CarClassTier> Unused203;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.CarBooster> Unused204;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.Achievement> Unused205;
    public static Thrift.Collections.THashSet<int> Unused206;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.EventType> Unused207;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.CarBooster> Unused209;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.Achievement> Unused210;
    public static Thrift.Collections.THashSet<EVTELIX.Network.Thrift.Model.CarClassTier> Unused211;
    /// <summary>
    /// The only System.Collections.Generic.List field outside a Property type argument, closed over
    /// the engine's AnimationState.
    /// </summary>
    public static System.Collections.Generic.List<UnityEngine.AnimationState> Unused212;
    /// <summary>
    /// DragIntro is the one field whose type is not a generic construction.
    /// </summary>
    public static DragIntro Unused213;
}
