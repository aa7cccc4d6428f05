using FairyGUI;

namespace UIDoggame
{
    /// <summary>
    /// Registers every binding class for its package item, so that UIPackage creates the bound
    /// class; call it after UIPackage.AddPackage and before the first CreateInstance.
    /// </summary>
    public class UIDoggameBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_APlantComp.URL, typeof(UI_APlantComp));
            UIObjectFactory.SetPackageItemExtension(UI_BtnClose.URL, typeof(UI_BtnClose));
            UIObjectFactory.SetPackageItemExtension(UI_BtnDoubleGet.URL, typeof(UI_BtnDoubleGet));
            UIObjectFactory.SetPackageItemExtension(UI_BtnGoHome.URL, typeof(UI_BtnGoHome));
            UIObjectFactory.SetPackageItemExtension(UI_BtnHuiYuan.URL, typeof(UI_BtnHuiYuan));
            UIObjectFactory.SetPackageItemExtension(UI_BtnKeFu.URL, typeof(UI_BtnKeFu));
            UIObjectFactory.SetPackageItemExtension(UI_BtnLoginWechat.URL, typeof(UI_BtnLoginWechat));
            UIObjectFactory.SetPackageItemExtension(UI_BtnNextFriend.URL, typeof(UI_BtnNextFriend));
            UIObjectFactory.SetPackageItemExtension(UI_BtnOneGet.URL, typeof(UI_BtnOneGet));
            UIObjectFactory.SetPackageItemExtension(UI_BtnOnline.URL, typeof(UI_BtnOnline));
            UIObjectFactory.SetPackageItemExtension(UI_BtnQDQianDao.URL, typeof(UI_BtnQDQianDao));
            UIObjectFactory.SetPackageItemExtension(UI_BtnQianDao.URL, typeof(UI_BtnQianDao));
            UIObjectFactory.SetPackageItemExtension(UI_BtnQueDing.URL, typeof(UI_BtnQueDing));
            UIObjectFactory.SetPackageItemExtension(UI_BtnRabbit.URL, typeof(UI_BtnRabbit));
            UIObjectFactory.SetPackageItemExtension(UI_BtnSelectSeed.URL, typeof(UI_BtnSelectSeed));
            UIObjectFactory.SetPackageItemExtension(UI_BtnStartGift.URL, typeof(UI_BtnStartGift));
            UIObjectFactory.SetPackageItemExtension(UI_BtnTiXian.URL, typeof(UI_BtnTiXian));
            UIObjectFactory.SetPackageItemExtension(UI_BtnTouJinBi.URL, typeof(UI_BtnTouJinBi));
            UIObjectFactory.SetPackageItemExtension(UI_BtnXSCCunDaoShuiHu.URL, typeof(UI_BtnXSCCunDaoShuiHu));
            UIObjectFactory.SetPackageItemExtension(UI_BtnXSCRongLiang.URL, typeof(UI_BtnXSCRongLiang));
            UIObjectFactory.SetPackageItemExtension(UI_BtnXSCSpeed.URL, typeof(UI_BtnXSCSpeed));
            UIObjectFactory.SetPackageItemExtension(UI_BtnfriendRound.URL, typeof(UI_BtnfriendRound));
            UIObjectFactory.SetPackageItemExtension(UI_CardComp.URL, typeof(UI_CardComp));
            UIObjectFactory.SetPackageItemExtension(UI_ClearBugInfo.URL, typeof(UI_ClearBugInfo));
            UIObjectFactory.SetPackageItemExtension(UI_ClickToPlantComp.URL, typeof(UI_ClickToPlantComp));
            UIObjectFactory.SetPackageItemExtension(UI_CoinInfo.URL, typeof(UI_CoinInfo));
            UIObjectFactory.SetPackageItemExtension(UI_KillWormComp.URL, typeof(UI_KillWormComp));
            UIObjectFactory.SetPackageItemExtension(UI_LightComp.URL, typeof(UI_LightComp));
            UIObjectFactory.SetPackageItemExtension(UI_LightComp2.URL, typeof(UI_LightComp2));
            UIObjectFactory.SetPackageItemExtension(UI_NeedWaterComp.URL, typeof(UI_NeedWaterComp));
            UIObjectFactory.SetPackageItemExtension(UI_PlantChengShuLeComp.URL, typeof(UI_PlantChengShuLeComp));
            UIObjectFactory.SetPackageItemExtension(UI_PlantComp.URL, typeof(UI_PlantComp));
            UIObjectFactory.SetPackageItemExtension(UI_ProgressBar1.URL, typeof(UI_ProgressBar1));
            UIObjectFactory.SetPackageItemExtension(UI_SelectSeedComp.URL, typeof(UI_SelectSeedComp));
            UIObjectFactory.SetPackageItemExtension(UI_UILoading.URL, typeof(UI_UILoading));
            UIObjectFactory.SetPackageItemExtension(UI_UILoginWechat.URL, typeof(UI_UILoginWechat));
            UIObjectFactory.SetPackageItemExtension(UI_UIMain.URL, typeof(UI_UIMain));
            UIObjectFactory.SetPackageItemExtension(UI_clickToEarnCoins.URL, typeof(UI_clickToEarnCoins));
            UIObjectFactory.SetPackageItemExtension(UI_dengluComp.URL, typeof(UI_dengluComp));
            UIObjectFactory.SetPackageItemExtension(UI_effectSmoke.URL, typeof(UI_effectSmoke));
            UIObjectFactory.SetPackageItemExtension(UI_effectcoin.URL, typeof(UI_effectcoin));
            UIObjectFactory.SetPackageItemExtension(UI_effectspring.URL, typeof(UI_effectspring));
            UIObjectFactory.SetPackageItemExtension(UI_fanfancardComp.URL, typeof(UI_fanfancardComp));
            UIObjectFactory.SetPackageItemExtension(UI_fanfanleComp.URL, typeof(UI_fanfanleComp));
            UIObjectFactory.SetPackageItemExtension(UI_friendBoxComp.URL, typeof(UI_friendBoxComp));
            UIObjectFactory.SetPackageItemExtension(UI_friendComp.URL, typeof(UI_friendComp));
            UIObjectFactory.SetPackageItemExtension(UI_getNoticeTipComp.URL, typeof(UI_getNoticeTipComp));
            UIObjectFactory.SetPackageItemExtension(UI_getWaterTipComp.URL, typeof(UI_getWaterTipComp));
            UIObjectFactory.SetPackageItemExtension(UI_getXuShuiTipComp.URL, typeof(UI_getXuShuiTipComp));
            UIObjectFactory.SetPackageItemExtension(UI_giftBoxComp.URL, typeof(UI_giftBoxComp));
            UIObjectFactory.SetPackageItemExtension(UI_girlTipComp.URL, typeof(UI_girlTipComp));
            UIObjectFactory.SetPackageItemExtension(UI_homeBoxComp.URL, typeof(UI_homeBoxComp));
            UIObjectFactory.SetPackageItemExtension(UI_huiyuanComp.URL, typeof(UI_huiyuanComp));
            UIObjectFactory.SetPackageItemExtension(UI_kettlejiaoshui.URL, typeof(UI_kettlejiaoshui));
            UIObjectFactory.SetPackageItemExtension(UI_loginBgComp.URL, typeof(UI_loginBgComp));
            UIObjectFactory.SetPackageItemExtension(UI_newPlayerComp.URL, typeof(UI_newPlayerComp));
            UIObjectFactory.SetPackageItemExtension(UI_newplayerbackComp.URL, typeof(UI_newplayerbackComp));
            UIObjectFactory.SetPackageItemExtension(UI_noticePopComp.URL, typeof(UI_noticePopComp));
            UIObjectFactory.SetPackageItemExtension(UI_plant_1.URL, typeof(UI_plant_1));
            UIObjectFactory.SetPackageItemExtension(UI_plant_2.URL, typeof(UI_plant_2));
            UIObjectFactory.SetPackageItemExtension(UI_plant_3.URL, typeof(UI_plant_3));
            UIObjectFactory.SetPackageItemExtension(UI_plant_4.URL, typeof(UI_plant_4));
            UIObjectFactory.SetPackageItemExtension(UI_plant_5.URL, typeof(UI_plant_5));
            UIObjectFactory.SetPackageItemExtension(UI_plant_6.URL, typeof(UI_plant_6));
            UIObjectFactory.SetPackageItemExtension(UI_publicPopComp.URL, typeof(UI_publicPopComp));
            UIObjectFactory.SetPackageItemExtension(UI_qiandaoComp.URL, typeof(UI_qiandaoComp));
            UIObjectFactory.SetPackageItemExtension(UI_quchongComp.URL, typeof(UI_quchongComp));
            UIObjectFactory.SetPackageItemExtension(UI_selectComp.URL, typeof(UI_selectComp));
            UIObjectFactory.SetPackageItemExtension(UI_tiphandComp.URL, typeof(UI_tiphandComp));
            UIObjectFactory.SetPackageItemExtension(UI_woodHamerComp.URL, typeof(UI_woodHamerComp));
            UIObjectFactory.SetPackageItemExtension(UI_worm.URL, typeof(UI_worm));
            UIObjectFactory.SetPackageItemExtension(UI_xushuichiComp.URL, typeof(UI_xushuichiComp));
            UIObjectFactory.SetPackageItemExtension(UI_yangguangComp.URL, typeof(UI_yangguangComp));
            UIObjectFactory.SetPackageItemExtension(UI_yanshuComp.URL, typeof(UI_yanshuComp));
            UIObjectFactory.SetPackageItemExtension(UI_yanshuNoCoinComp.URL, typeof(UI_yanshuNoCoinComp));
            UIObjectFactory.SetPackageItemExtension(UI_zaixiangjiangliComp.URL, typeof(UI_zaixiangjiangliComp));
            UIObjectFactory.SetPackageItemExtension(UI_zhuayanshuComp.URL, typeof(UI_zhuayanshuComp));
        }
    }
}
