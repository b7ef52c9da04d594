/*
 * Plays a numbered sequence of lightbox balloons that walk the user through spotlighted spots
 * across several pages. StartNavi sets the SenarioList flags from the launcher model, an
 * application resource and the diagnosis answers, then takes the scenes for a key. Only scenes
 * whose predicate passes are kept. Each shown balloon carries Next and Back commands that call
 * ShowLightBox again with a neighbouring index. A page whose spotlight list is still empty is
 * selected through the side-view command, and its scene is retried through that list's lazy
 * initializer.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.KakuteiB
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Presentation.Commands;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
	using Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher;
	using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
	using Obtato.Kaikei.Shotoku.Data;
	using static Obtato.Kaikei.Shotoku.Data.操作ナビ;

	public struct Scene
	{
		public readonly string Page;
		public readonly string Spotlight;
		public readonly string MessageID;
		public readonly Func<bool> Predicate;

		public Scene(string page, string spotlight, string messageID, Func<bool> predicate)
		{
			Page = page;
			Spotlight = spotlight;
			MessageID = messageID;
			Predicate = predicate;
		}

		/// <summary>
		/// A scene built without a predicate is always included in the sequence.
		/// </summary>
		public Scene(string page, string spotlight, string messageID)
			: this(page, spotlight, messageID, () => true)
		{
		}
	}

	public class SequenceGenerator
	{
		public DelegateCommand<string> _sideViewCommand;

		private IUnityContainer _container;


		public SequenceGenerator(IUnityContainer container, IEventAggregator eventAggregator)
		{
			_container = container;
			_sideViewCommand = new DelegateCommand<string>(
				p =>
				{
					// Side-view requests are plain strings published with the "KakuteiBSide" tag.
					eventAggregator.GetEvent<SideViewEvent>().Publish(new SideViewEventArgs("KakuteiBSide", p));
				},
				p => true
				);

		}

		private string GetMessage(string ID)
		{
			ResourceDictionary dic = _container.Resolve<ResourceDictionary>("NavigationMessages");
			// Returns null when the entry is missing or is not a string.
			return dic[ID] as string;
		}

		private void ShowLightBox(List<Scene> senario, int number)
		{
			var scene = senario[number];

			NaviSpotlist spotlists = _container.Resolve<NaviSpotlist>(scene.Page);
			// The page's spots do not exist yet. A retry of this exact scene is appended to the
			// lazy initializer, the list is re-registered, and the page is selected so that it can
			// fill its spots.
			if (spotlists.Count < 1)
			{
				spotlists.LazyInitializeMessage += () => ShowLightBox(senario, number);
				_container.RegisterInstance(scene.Page, spotlists);
				_sideViewCommand.Execute(scene.Page + " SelectPageKey ");
				return;
			}
			// Replacing the initializer with a no-op keeps any queued retry from showing this
			// scene again.
			spotlists.LazyInitializeMessage = () => { };

			// Clears earlier balloons from the spot, so moving back or forward leaves only one
			// balloon on it.
			spotlists[scene.Spotlight].Decorations.Clear();
			var msg = new LightboxMessage.MessageBorder
			{
				MessageLine = GetMessage(scene.MessageID),
				PromptCommonMessage = Visibility.Collapsed,
			};

			// Example: index 4 of 5 scenes shows "5 / 5" with Back only and the common prompt
			// visible. A single scene shows no number, no Next or Back, and the prompt.
			if (senario.Count > 1)
				msg.SequenceNumber = string.Format("{0} / {1}", number + 1, senario.Count);

			if (number < senario.Count - 1)
				msg.NextCommand = CreateJumpCommand(senario, number + 1);

			if (number > 0)
				msg.BackCommand = CreateJumpCommand(senario, number - 1);

			if (number + 1 == senario.Count)
				msg.PromptCommonMessage = Visibility.Visible;

			spotlists[scene.Spotlight].Decorations.Add(msg);
			_sideViewCommand.Execute(scene.Page + " ToggleNavigation " + scene.Spotlight + " True");
		}

		private ICommand CreateJumpCommand(List<Scene> senario, int number)
		{
			// Captures the list and the target index, so each jump uses the same filtered
			// sequence.
			return new DelegateCommand<object>(
				p => ShowLightBox(senario, number),
				p => true);
		}

		private void JumpToFirstTarget(IEnumerable<Scene> senario)
		{
			// Predicates are evaluated once, here, and all later indices refer to the filtered
			// list. If no scene passes, nothing is shown.
			var targets = senario.Where(item => item.Predicate()).ToList();
			if (targets.Count > 0)
				ShowLightBox(targets, 0);
		}

		public void StartNavi(string senarioKey)
		{
			var vm = _container.Resolve<NaviLauncherModel>();
			// The flags are set before Items and before the predicates run in JumpToFirstTarget.
			SenarioList.IsBlue = vm.IsBlueFudosan || vm.IsBlueIppan || vm.IsBlueNogyo;
			SenarioList.IsIppan = vm.IsBlueIppan || vm.IsWhiteIppan;
			SenarioList.IsFudosan = vm.IsBlueFudosan || vm.IsWhiteFudosan;
			SenarioList.IsNogyo = vm.IsBlueNogyo;
			SenarioList.Has4Hyo = (bool)Application.Current.Resources["KakuteiBPage4Visible"];

			var naviData = _container.Resolve<操作ナビ>();
			// An answer counts as checked only when its state compares equal to true.
			SenarioList.IsCheckedTokurei = naviData._B表ナビ.ステップ1.申告診断.回答リスト["特例適用条文"].回答状態 == true;
			SenarioList.IsCheckedSenjuJIgyosha = naviData._B表ナビ.ステップ1.申告診断.回答リスト["事業専従者"].回答状態 == true;
			SenarioList.IsCheckedBekkyoFuyousha = naviData._B表ナビ.ステップ1.申告診断.回答リスト["配偶者・親族・事業専従者のうち別居の者の氏名・住所"].回答状態 == true;

			var senario = SenarioList.Items(senarioKey);
			JumpToFirstTarget(senario);
		}

	}

}
