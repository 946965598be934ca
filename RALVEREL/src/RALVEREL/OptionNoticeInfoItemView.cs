/*
 * Binds this row view's title and content labels one-way to the model's Title and Content, so the
 * labels follow the model but never write back to it.
 */
using UnityEngine;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
	public class OptionNoticeInfoItemView : ViewBase<TitledContentModel>
	{
		[SerializeField] UnityEngine.UI.Text _titleText;
		[SerializeField] UnityEngine.UI.Text _contentText;

		protected override void BindRowFields(BindingSet<ViewBase<TitledContentModel>, TitledContentModel> bindSet)
		{
			bindSet.Bind(_titleText).For(v => v.text).To(vm => vm.Title).OneWay();
			bindSet.Bind(_contentText).For(v => v.text).To(vm => vm.Content).OneWay();
        }

	}
}
