/*
 * Gives callers the HAD reference lists by forwarding each getter to the HAD instance built in the
 * constructor, with no caching, filtering or copying done here.
 */
using BrasaTra.BusinessEntity.BusinessObject;
using BrasaTra.Service.Concrete;
using System.Collections.Generic;

namespace BrasaTra.Service.Concrete
{
	public class HADService
	{
		private HADMock _had;
		private HAD had;

		/// <summary>
		/// Both collaborators are created for each service instance; GetClasseAge reads HAD.GetQUI,
		/// and the two mode getters map onto GetOUModeEntree and GetOUModeSortie.
		/// </summary>
		public HADService()
		{
			_had = new HADMock();
			had = new HAD();
		}

		public List<OUStatutJuridique> GetStatutJuridique()
		{
			return had.GetStatutJuridique();
		}

		public List<QUIClasseAge> GetClasseAge()
		{
			return had.GetQUI();
		}

		public List<OURegion> GetRegion()
		{
			return had.GetOURegion();
		}

		public List<OUMode> GetModeEntree()
		{
			return had.GetOUModeEntree();
		}

		public List<OUMode> GetModeSortie()
		{
			return had.GetOUModeSortie();
		}

		public List<QUOIIKClasseAge> GetHADIKbyClasseDAge()
		{
			return had.GetIKByClasseDAge();
		}

		public List<QUOIMPP> GetListMPP()
		{
			return had.GetMPP();
		}

		public List<QUOIIK> GetIK()
		{
			return had.GetIK();
		}
	}
}
