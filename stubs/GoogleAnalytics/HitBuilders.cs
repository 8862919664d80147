// Stands in for Google Analytics' hit builders (HitBuilder<T> and its kinds): named by the game only as generic instantiations.
public abstract class HitBuilder<T> where T : HitBuilder<T>
{
}

public class AppViewHitBuilder : HitBuilder<AppViewHitBuilder> { }
public class EventHitBuilder : HitBuilder<EventHitBuilder> { }
public class ExceptionHitBuilder : HitBuilder<ExceptionHitBuilder> { }
public class ItemHitBuilder : HitBuilder<ItemHitBuilder> { }
public class SocialHitBuilder : HitBuilder<SocialHitBuilder> { }
public class TimingHitBuilder : HitBuilder<TimingHitBuilder> { }
public class TransactionHitBuilder : HitBuilder<TransactionHitBuilder> { }
