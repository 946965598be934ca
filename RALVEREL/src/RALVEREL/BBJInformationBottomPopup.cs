/*
 * Keeps a bottom popup in step with its BBJ information view model. Each new view model updates
 * ClubNo from its club and is passed on to the serialized view, after the base class handles it
 * first.
 */
using UnityEngine;

namespace RALVEREL
{
    public class BBJInformationBottomPopup : BottomPopup<BBJInformationViewModel>
    {
        /*********************************************
         * UnityMembers
         * ******************************************/
        [SerializeField] private BBJInformationView _view;
        /*********************************************
         * Member
         * ******************************************/
        public int ClubNo { get; private set; }
          
        protected override void onChangeViewModel(BBJInformationViewModel vm)
        {
            base.onChangeViewModel(vm);
            ClubNo = vm.Club.ClubNo;
            _view.SetViewModel(vm);
        }

        public override PopupType2 PopupType => PopupType2.BBJInformation;
    }
}
