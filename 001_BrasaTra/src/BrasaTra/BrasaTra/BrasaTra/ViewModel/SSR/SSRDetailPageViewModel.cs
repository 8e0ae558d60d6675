using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Command;

using BrasaTra.BusinessEntity;
using BrasaTra.BusinessEntity.Utilities;
using BrasaTra.BusinessEntity.SSR;
using BrasaTra.Service;
using BrasaTra.Pages;
using BrasaTra.Utilities;

namespace BrasaTra.ViewModel.SSR
{
    public enum TypeSSRDetail { HC, HTP };
}
