/*
 * Abstract base for club views. Init stores the club number, and the union number is looked up
 * from it on every read. Enter, Exit and ResDataInfo do nothing unless a subclass overrides them.
 */
using tortenia;

namespace RALVEREL
{
    public abstract class BaseView : UIMonoBehaviour, IResDataInfoReceiver
    {

        protected int _clubNo;

        protected int _unionNo { get { return Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo); } }

        public virtual void Exit()
        {
        }

        public virtual void ResDataInfo(pk_encoder itemModel)
        {
        }

        public virtual void Enter()
        {
        }

        protected BaseView() { }

        public virtual void Init(int club_no)
        {
            _clubNo = club_no;
        }
    }
}
