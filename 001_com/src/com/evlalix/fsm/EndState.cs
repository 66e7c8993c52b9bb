/*
 * On entry, hides the idle effect of the state's battle object skeleton. A null context, object or
 * skeleton skips this, and exit does nothing.
 */
namespace com.evlalix.fsm
{
	public class EndState : FreeState
	{
		protected override void OnEnter(BattleObjContext context)
		{
			if(context==null)
				return;
            BattleObj obj = GetBattleObj();
            if (obj != null)
            {
                HeroSkeleton hero = obj.GetSkeleton();
                if (hero != null)
                {
                    hero.HideIdleEffect();
                }
            }
		}
		protected override void OnExit(BattleObjContext context)
		{
		}
	}
}
