/*
 * Drives a visit to a friend's plant. Init randomly chooses a worm or a watering outcome, then
 * fetches the visit data, which is handled in UpdateFriendInfo. Clicking the plant plays the
 * chosen animation chain and credits obj.coin. The gift box m_n79 then allows up to three extra
 * rounds, taken from obj.playround, and mFriendRoundCount tracks how many have been used. Each
 * payout decrements Prefs.friendEveryDayTimes.
 */
namespace UIDoggame
{
	using DG.Tweening;
	using FairyGUI;
	using FairyGUI.Utils;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	public class UI_friendComp : GComponent
	{
		public class friend
		{
			public string name;
			public string headimg;
		}
		public class playround
		{
			public int coin;
			public int water;
		}
		public class stealingvegetables
		{
			public int coin;
			public friend friend;
			public List<playround> playround;
		}
		/// <summary>
		/// Chosen once per visit in Init. It selects the smoke-and-worm chain rather than the
		/// watering chain when the plant is clicked.
		/// </summary>
		private bool isWormFlag;
		/// <summary>
		/// Gift-box rounds used in this visit, from 0 to 3. It is also the index into
		/// obj.playround.
		/// </summary>
		public int mFriendRoundCount;
		public Controller m_c1;
		public GImage m_n75;
		public UI_APlantComp m_n76;
		public UI_worm m_n97;
		public UI_kettlejiaoshui m_n88;
		public UI_giftBoxComp m_n96;
		public UI_BtnNextFriend m_n81;
		public UI_BtnGoHome m_n82;
		public UI_CoinInfo m_n84;
		public UI_effectcoin m_n89;
		public UI_effectSmoke m_n90;
		public UI_effectspring m_n91;
		public GTextField m_wechatName;
		public GLoader m_wechatImg;
		public GGraph m_wechatArea;
		public GGroup m_n95;
		public UI_girlTipComp m_n80;
		public UI_friendBoxComp m_n79;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://nttwkbgrjp8fd3mx";

		public void Init()
		{
			this.mFriendRoundCount = 0;
			this.friendcoutLabel(this.mFriendRoundCount);
			// Random.Range with int arguments returns 0–99, so values 0–50 (51 of 100) show the
			// worm.
			if (UnityEngine.Random.Range(0, 100) <= 50)
			{
				this.isWormFlag = true;
				this.m_n97.visible = true;
				this.m_n80.m_c1.selectedIndex = 0;
				this.m_n80.GetTransition("t0").Play(null);
			}
			else
			{
				this.isWormFlag = false;
				this.m_n97.visible = false;
				this.m_n80.m_c1.selectedIndex = 1;
				this.m_n80.GetTransition("t0").Play(null);
			}
			this.getAStealingvegetablesInfo(this.UpdateFriendInfo);
		}

		private void UpdateFriendInfo(stealingvegetables obj)
		{
			UI_UIMain._inst.Friend_playerCoinChange();
			// Clears handlers left from a previous friend before a new click handler is added, so
			// one click runs one chain.
			this.m_n76.RemoveEventListeners();
			this.m_n76.updateFriendPlantLook(UnityEngine.Random.Range(1, 7));
			// The handler removes itself at once, so the plant pays out only once per friend. The
			// navigation and gift-box buttons stay disabled until the 3 s timer below re-enables
			// them.
			this.m_n76.onClick.Add(delegate
			{
				this.m_n76.RemoveEventListeners();
				this.m_n81.enabled = false;
				this.m_n82.enabled = false;
				this.m_n96.enabled = false;
				LoadingCanvasController.instance.LockScreen();
				soundController.instance.PlayingSound("bianqing");
				this.GetTransition("t0").Play(delegate
				{
					// Worm chain: smoke, then transition t1, then the worm is hidden and the coins
					// are credited. This branch does not unlock the screen itself; the 3 s timer
					// does.
					if (this.isWormFlag)
					{
						soundController.instance.PlayingSound("catsmoke");
						this.m_n90.visible = true;
						this.m_n90.GetTransition("t2").Play(delegate
						{
							soundController.instance.PlayingSound("hu");
							this.GetTransition("t1").Play(delegate
							{
								this.m_n97.visible = false;
								UI_UIMain._inst.AddCoin(obj.coin, delegate
								{
									this.effectGetCoin();
									this.m_n76.m_c1.selectedIndex = 6;
									UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}金币！", obj.coin));
									Prefs.friendEveryDayTimes--;
								});
							});
						});
					}
					else
					{
						Timers.inst.Add(1f, 1, delegate(object tempTimer)
						{
							soundController.instance.PlayingSound("huasa");
						});
						this.m_n88.visible = true;
						this.m_n88.GetTransition("t0").Play(delegate
						{
							this.m_n88.visible = false;
							LoadingCanvasController.instance.UnlockScreen();
							UI_UIMain._inst.AddCoin(obj.coin, delegate
							{
								this.effectwater(delegate
								{
									this.m_n76.m_c1.selectedIndex = 6;
									this.effectGetCoin();
									UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}金币！", obj.coin));
									Prefs.friendEveryDayTimes--;
								});
							});
						});
					}
					// Starts when t0 ends, whichever branch runs. It restores the buttons and
					// unlocks the screen after 3 s, even if the branch animations are still
					// playing.
					Timers.inst.Add(3f, 1, delegate(object tempobj)
					{
						this.m_n81.enabled = true;
						this.m_n82.enabled = true;
						this.m_n96.enabled = true;
						LoadingCanvasController.instance.UnlockScreen();
					});
				});
			});
			// The name and the head image are only updated when the server gives non-empty values.
			if (obj.friend.name != string.Empty)
			{
                this.m_wechatName.text = obj.friend.name;
			}
			if (obj.friend.headimg != string.Empty)
			{
				wechatController.instance.StartCoroutine(wechatController.instance.showFriendPic(obj.friend.headimg));
			}
			// Fills the box to 5, which makes it clickable and switches on the looping transition
			// in setTiLi.
			this.m_n96.InitFriend();
			this.m_n96.setTiLi(5);
			this.m_n79.m_n26.RemoveEventListeners();
			this.m_n79.m_n26.onClick.Add(delegate
			{
				soundController.instance.PlayingSound("Tap");
				this.m_c1.selectedIndex = 0;
			});
			this.m_n79.m_n11.RemoveEventListeners();
			this.m_n79.m_n11.onClick.Add(delegate
			{
				// With all three rounds used, the button only plays a tap sound.
				if (3 - this.mFriendRoundCount == 0)
				{
					soundController.instance.PlayingSound("Tap");
				}
				else
				{
					soundController.instance.PlayingSound("waitToReward");
					this.m_n79.m_n26.enabled = false;
					this.m_n79.m_n11.enabled = false;
					// A playround entry with coin 0 is paid as water (type 0), otherwise as coin
					// (type 1). The amount is coin + water; for example, coin 60, water 0 gives
					// type 1 and 60.
					int rewardtype = (obj.playround[this.mFriendRoundCount].coin == 0) ? 0 : 1;
					int rewardnum = obj.playround[this.mFriendRoundCount].coin + obj.playround[this.mFriendRoundCount].water;
					if (obj.playround[this.mFriendRoundCount].coin == 60)
					{
						this.m_n79.GetTransitionAt(0).Play();
					}
					if (obj.playround[this.mFriendRoundCount].water == 10)
					{
						this.m_n79.GetTransitionAt(1).Play();
					}
					if (obj.playround[this.mFriendRoundCount].coin == 12)
					{
						this.m_n79.GetTransitionAt(3).Play();
					}
					if (obj.playround[this.mFriendRoundCount].water == 50)
					{
						this.m_n79.GetTransitionAt(4).Play();
					}
					// The type and amount above were captured before this increment, so the
					// delayed popup pays the round just played.
					this.mFriendRoundCount++;
					this.friendcoutLabel(this.mFriendRoundCount);
					// The popup opens after 5 s. Both box buttons stay disabled until then, so a
					// second round cannot start before this one is paid.
					DOTween.Sequence().AppendInterval(5f).AppendCallback(delegate
					{
						soundController.instance.PlayingSound("getReward");
						UI_publicPopComp popup = UI_publicPopComp.CreateInstance();
						popup.showGet(rewardtype, string.Format("+{0}", rewardnum), delegate
						{
							this.addResByType(rewardtype, rewardnum, obj, delegate
							{
								popup.RemoveUI();
							});
						}, delegate
						{
							this.addResByType(rewardtype, rewardnum * 2, obj, delegate
							{
								popup.RemoveUI();
							});
						});
						popup.m_c1.selectedIndex = 2;
						this.m_n79.m_n26.enabled = true;
						this.m_n79.m_n11.enabled = true;
					}).Play();
				}
			});
		}

		/// <summary>
		/// Type 1 credits coins; any other type credits water through AddKettle. Each payout
		/// decrements Prefs.friendEveryDayTimes once callback has run.
		/// </summary>
		private void addResByType(int type, int num, stealingvegetables obj, Action callback)
		{
			if (type == 1)
			{
				UI_UIMain._inst.AddCoin(num, delegate
				{
					soundController.instance.PlayingSound("getcoin");
					UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}金币！", num));
					callback();
					Prefs.friendEveryDayTimes--;
				});
			}
			else
			{
				UI_UIMain._inst.AddKettle(num, delegate
				{
					soundController.instance.PlayingSound("Cure");
					UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}水！", num));
					callback();
					Prefs.friendEveryDayTimes--;
				});
			}
		}

		/// <summary>
		/// Shows rounds left as 3 − count. At 3 it also empties the gift box (setTiLi(0)), which
		/// stops its click from doing anything; counts above 3 change nothing.
		/// </summary>
		private void friendcoutLabel(int c_friendRoundCount)
		{
			if (c_friendRoundCount <= 2)
			{
				this.m_n79.m_n11.m_n1.text = (3 - c_friendRoundCount).ToString();
			}
			else if (c_friendRoundCount == 3)
			{
				this.m_n79.m_n11.m_n1.text = (3 - c_friendRoundCount).ToString();
				this.m_n96.setTiLi(0);
			}
		}

		public void effectGetCoin()
		{
			soundController.instance.PlayingSound("getcoin");
			this.m_n89.visible = true;
			this.m_n89.GetTransition("t1").Play(delegate
			{
				this.m_n89.visible = false;
			});
		}

		public void effectwater(Action callback)
		{
			soundController.instance.PlayingSound("Cure");
			this.m_n91.visible = true;
			this.m_n91.GetTransition("t0").Play(delegate
			{
				this.m_n91.visible = false;
				callback();
			});
		}

		/// <summary>
		/// Posts the session key to api/user/stealingvegetables and hands the converted reply to
		/// callback.
		/// </summary>
		public void getAStealingvegetablesInfo(Action<stealingvegetables> callback)
		{
			Dictionary<string, object> data = new Dictionary<string, object>();
			data.Add("sessionkey", Prefs.sessionkey);
			base.requestData("api/user/stealingvegetables", JsonConvert.SerializeObject(data), delegate(JObject obj)
			{
				callback(UI_UIMain._inst.convertType<stealingvegetables>(obj));
			});
		}

		public static UI_friendComp CreateInstance()
		{
			return (UI_friendComp)UIPackage.CreateObject("UIDoggame", "friendComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			this.m_c1 = base.GetControllerAt(0);
			this.m_n75 = (GImage)base.GetChildAt(0);
			this.m_n76 = (UI_APlantComp)base.GetChildAt(1);
			this.m_n97 = (UI_worm)base.GetChildAt(2);
			this.m_n88 = (UI_kettlejiaoshui)base.GetChildAt(3);
			this.m_n96 = (UI_giftBoxComp)base.GetChildAt(4);
			this.m_n81 = (UI_BtnNextFriend)base.GetChildAt(5);
			this.m_n82 = (UI_BtnGoHome)base.GetChildAt(6);
			this.m_n84 = (UI_CoinInfo)base.GetChildAt(7);
			this.m_n89 = (UI_effectcoin)base.GetChildAt(8);
			this.m_n90 = (UI_effectSmoke)base.GetChildAt(9);
			this.m_n91 = (UI_effectspring)base.GetChildAt(10);
			this.m_wechatName = (GTextField)base.GetChildAt(11);
			this.m_wechatImg = (GLoader)base.GetChildAt(12);
			this.m_wechatArea = (GGraph)base.GetChildAt(13);
			this.m_n95 = (GGroup)base.GetChildAt(14);
			this.m_n80 = (UI_girlTipComp)base.GetChildAt(15);
			this.m_n79 = (UI_friendBoxComp)base.GetChildAt(16);
			this.m_t0 = base.GetTransitionAt(0);
			this.m_t1 = base.GetTransitionAt(1);
		}
	}
}
