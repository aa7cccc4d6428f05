/*
 * Runs a card-flip game in which matching coin values are summed and paid out. updateAGame resets
 * the board and requests a card list from the server. UpdateCardinfoList stores that list and
 * fills a 12-item list with cards. onClickItem turns cards one at a time, giving each the next
 * coin value from the list. returnSameCoinCard pairs the turned card with an earlier one of equal
 * value, and that value is added to willgetCoin. After six turns, the next click reveals the
 * remaining cards, and then either a new round starts or fanfanleGetCoinOneOrTwo pays out the
 * total.
 */
namespace UIDoggame
{
	using FairyGUI;
	using FairyGUI.Utils;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.Collections.Generic;

	public class UI_fanfanleComp : GComponent
	{
		/// <summary>
		/// Shape of the server reply. content is read in order, indexed by cardOpened, so entry k
		/// is the value of the k-th card turned. type picks the m_c1 state in UpdateCardinfoList.
		/// </summary>
		public class cardinfoList
		{
			public List<cardinfo> content;
			public int type;
		}

		public class cardinfo
		{
			public int coin;
			public int index;
		}

		private cardinfoList mcardinfoList;
		/// <summary>
		/// Running total of matched coin values this round. Only the second card of each pair adds
		/// its value, so a pair of 20s adds 20.
		/// </summary>
		private int willgetCoin;
		/// <summary>
		/// Number of cards turned this round. It is also the next index into mcardinfoList.content,
		/// and updateAGame resets it to zero.
		/// </summary>
		private int cardOpened;
		public Controller m_c1;
		public GImage m_n80;
		public GImage m_n85;
		public GImage m_n87;
		public GImage m_n88;
		public GImage m_n91;
		public GImage m_n92;
		public UI_BtnClose m_n95;
		public GList m_n93;
		public GImage m_n81;
		public GImage m_n82;
		public GImage m_n83;
		public GImage m_n84;
		public GTextField m_n96;
		public GTextField m_n97;
		public GTextField m_n98;
		public Transition m_t0;
		public const string URL = "ui://nttwkbgristxd3n3";

		public void Init()
		{
		}

		/// <summary>
		/// Starts a round, or leaves the game when Prefs.fanfanLeTimes is zero. The count is only
		/// decremented after a win is paid out, so a round that matches nothing does not use up a
		/// play.
		/// </summary>
		public void updateAGame()
		{
			if (Prefs.fanfanLeTimes == 0)
			{
				UI_noticePopComp.CreateInstance().showContent("今天次数已用完");
				UI_UIMain._inst.BackToMain();
			}
			else
			{
				// The remaining-plays notice is delayed 1.5 s, so it appears over the new board.
				Timers.inst.Add(1.5f, 1, delegate(object obj)
				{
					UI_noticePopComp.CreateInstance().showContent(string.Format("还有{0}次获奖机会", Prefs.fanfanLeTimes));
				});
				this.willgetCoin = 0;
				this.cardOpened = 0;
				this.m_n98.text = this.willgetCoin.ToString();
				this.m_n96.text = string.Format("能翻{0}次", 6 - this.cardOpened);
				// Input and the close button stay off until transition t0 finishes, so no card can
				// be clicked mid-animation.
				this.touchable = false;
				this.m_n95.visible = false;
				base.GetTransition("t0").Play(delegate
				{
					this.touchable = true;
					this.m_n95.visible = true;
				});
				// Hidden until the card data arrives; UpdateCardinfoList shows them again.
				this.m_n81.visible = false;
				this.m_n82.visible = false;
				this.m_n83.visible = false;
				this.m_n84.visible = false;
				// Puts every card already in the list back to state 0 with no match mark.
				// RenderListItem then sets each one to 1 when numItems is assigned.
				foreach (GObject child in this.m_n93.GetChildren())
				{
					UI_fanfancardComp card = (UI_fanfancardComp)child;
					card.m_c1.selectedIndex = 0;
					card.m_c2.selectedIndex = 0;
				}
				this.getcardlistinfo(this.UpdateCardinfoList);
			}
		}

		public void getcardlistinfo(Action<cardinfoList> callback)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("sessionkey", Prefs.sessionkey);
			base.requestData("api/user/card", JsonConvert.SerializeObject(data), delegate(JObject obj)
			{
				callback(UI_UIMain._inst.convertType<cardinfoList>(obj));
			});
		}

		/// <summary>
		/// Item renderer for the card list: every rendered card starts at m_c1 state 1, which
		/// onClickItem treats as not yet turned.
		/// </summary>
		private void RenderListItem(int index, GObject obj)
		{
			UI_fanfancardComp card = (UI_fanfancardComp)obj;
			card.m_c1.selectedIndex = 1;
		}

		private void onClickItem(EventContext context)
		{
			// After the sixth turn, the next click lands here. It turns every card still in state
			// 1 and keeps reading content in order, so with six cards left the indices run from 6
			// to 11.
			if (this.cardOpened == 6)
			{
				foreach (GObject child in this.m_n93.GetChildren())
				{
					UI_fanfancardComp card = (UI_fanfancardComp)child;
					if (card.m_c1.selectedIndex != 0)
					{
						soundController.instance.PlayingSound("Tap");
						card.m_c1.selectedIndex = 0;
						card.setCoin(this.mcardinfoList.content[this.cardOpened].coin);
						this.cardOpened++;
					}
				}
				// Nothing matched: a new round starts after 2 s with no payout. Otherwise the
				// reward popup opens after 3 s.
				if (this.willgetCoin == 0)
				{
					this.touchable = false;
					this.m_n95.visible = false;
					Timers.inst.Add(2f, 1, delegate(object obj)
					{
						this.updateAGame();
					});
				}
				else
				{
					this.touchable = false;
					this.m_n95.visible = false;
					Timers.inst.Add(3f, 1, delegate(object obj)
					{
						this.m_n95.visible = true;
						this.fanfanleGetCoinOneOrTwo();
					});
				}
			}
			else
			{
				// The clicked card ignores input for 0.5 s, so a quick double click cannot turn it
				// twice.
				UI_fanfancardComp clickedCard = (UI_fanfancardComp)context.data;
				clickedCard.touchable = false;
				Timers.inst.Add(0.5f, 1, delegate(object obj)
				{
					clickedCard.touchable = true;
				});
				// Matched cards (m_c2 state 1) and cards already turned (m_c1 state 0) do nothing
				// when clicked.
				if (clickedCard.m_c2.selectedIndex != 1)
				{
					if (clickedCard.m_c1.selectedIndex != 0)
					{
						soundController.instance.PlayingSound("Tap");
						// Only a card being turned takes the next server entry; an open card keeps
						// its value.
						clickedCard.setCoin(this.mcardinfoList.content[this.cardOpened].coin);
						clickedCard.m_c1.selectedIndex = 0;
						this.cardOpened++;
						this.m_n96.text = string.Format("能翻{0}次", 6 - this.cardOpened);
						// A zero-value card never looks for a match. Its turn still counts toward
						// the six.
						if (clickedCard._coin != 0)
						{
							if (this.returnSameCoinCard(clickedCard) != null)
							{
								clickedCard.m_c2.selectedIndex = 1;
								this.willgetCoin += clickedCard._coin;
								this.m_n98.text = this.willgetCoin.ToString();
								soundController.instance.PlayingSound("getcoin");
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Offers the round total as a single or a doubled payout. For willgetCoin 30, the first
		/// callback credits 30 and the second credits 60; both then decrement the daily count and
		/// start a new round.
		/// </summary>
		private void fanfanleGetCoinOneOrTwo()
		{
			UI_publicPopComp popup = UI_publicPopComp.CreateInstance();
			popup.showGet(1, string.Format("+{0}", this.willgetCoin), delegate
			{
				UI_UIMain._inst.AddCoin(this.willgetCoin, delegate
				{
					soundController.instance.PlayingSound("getcoin");
					Prefs.fanfanLeTimes--;
					UI_noticePopComp.CreateInstance().showContent(string.Format("恭喜获得{0}金币！", this.willgetCoin));
					popup.RemoveUI();
					this.touchable = false;
					this.m_n95.visible = false;
					this.updateAGame();
				});
			}, delegate
			{
				UI_UIMain._inst.AddCoin(this.willgetCoin * 2, delegate
				{
					soundController.instance.PlayingSound("getcoin");
					Prefs.fanfanLeTimes--;
					UI_noticePopComp.CreateInstance().showContent(string.Format("恭喜获得{0}金币！", this.willgetCoin * 2));
					popup.RemoveUI();
					this.touchable = false;
					this.m_n95.visible = false;
					this.updateAGame();
				});
			});
			popup.m_c1.selectedIndex = 2;
		}

		/// <summary>
		/// Finds a different card that is turned (m_c1 not 1), not yet matched, and has the same
		/// _coin value. It marks that card matched and returns it, stopping at the first hit. It
		/// returns null when there is none.
		/// </summary>
		public UI_fanfancardComp returnSameCoinCard(UI_fanfancardComp tempcard)
		{
			UI_fanfancardComp sameCard = null;
			foreach (GObject child in this.m_n93.GetChildren())
			{
				UI_fanfancardComp card = (UI_fanfancardComp)child;
				if (child != tempcard)
				{
					if (card.m_c1.selectedIndex != 1)
					{
						if (card.m_c2.selectedIndex != 1)
						{
							if (card._coin == tempcard._coin)
							{
								card.m_c2.selectedIndex = 1;
								sameCard = card;
								break;
							}
						}
					}
				}
			}
			return sameCard;
		}

		private void UpdateCardinfoList(cardinfoList obj)
		{
			this.mcardinfoList = obj;
			// Setting numItems to 12 calls RenderListItem for each item.
			this.m_n93.itemRenderer = this.RenderListItem;
			this.m_n93.numItems = 12;
			// Removing before adding keeps one click handler, even though this runs once per
			// round.
			this.m_n93.onClickItem.Remove(this.onClickItem);
			this.m_n93.onClickItem.Add(this.onClickItem);
			AppConfig.Log(JsonConvert.SerializeObject(obj));
			this.m_n81.visible = true;
			this.m_n82.visible = true;
			this.m_n83.visible = true;
			this.m_n84.visible = true;
			// Maps the reward tier to m_c1: 500→0, 1000→1, 5000→2, 10000→3. Any other type leaves
			// the controller state unchanged.
			int type = obj.type;
			if (type != 500)
			{
				if (type != 1000)
				{
					if (type != 5000)
					{
						if (type == 10000)
						{
							this.m_c1.selectedIndex = 3;
						}
					}
					else
					{
						this.m_c1.selectedIndex = 2;
					}
				}
				else
				{
					this.m_c1.selectedIndex = 1;
				}
			}
			else
			{
				this.m_c1.selectedIndex = 0;
			}
		}

		public static UI_fanfanleComp CreateInstance()
		{
			return (UI_fanfanleComp)UIPackage.CreateObject("UIDoggame", "fanfanleComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			// Children are bound by position, so this order must match the package layout of
			// fanfanleComp.
			this.m_c1 = base.GetControllerAt(0);
			this.m_n80 = (GImage)base.GetChildAt(0);
			this.m_n85 = (GImage)base.GetChildAt(1);
			this.m_n87 = (GImage)base.GetChildAt(2);
			this.m_n88 = (GImage)base.GetChildAt(3);
			this.m_n91 = (GImage)base.GetChildAt(4);
			this.m_n92 = (GImage)base.GetChildAt(5);
			this.m_n95 = (UI_BtnClose)base.GetChildAt(6);
			this.m_n93 = (GList)base.GetChildAt(7);
			this.m_n81 = (GImage)base.GetChildAt(8);
			this.m_n82 = (GImage)base.GetChildAt(9);
			this.m_n83 = (GImage)base.GetChildAt(10);
			this.m_n84 = (GImage)base.GetChildAt(11);
			this.m_n96 = (GTextField)base.GetChildAt(12);
			this.m_n97 = (GTextField)base.GetChildAt(13);
			this.m_n98 = (GTextField)base.GetChildAt(14);
			this.m_t0 = base.GetTransitionAt(0);
		}
	}
}
