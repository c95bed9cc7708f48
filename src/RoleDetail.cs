/*
 * Serializes the full state of one role: overview, model, title, fight state, appearance, a list
 * of BuffDrug entries, the pet overview, then three plain numbers. When decoding, nested beans are
 * read into the instances already held, while the buff drug list builds a fresh BuffDrug for each
 * element.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
    public class RoleDetail : sbean
    {
        public RoleOverview overview = new RoleOverview();
        public RoleModel model = new RoleModel();
        public RoleTitle title = new RoleTitle();
        public FightState state = new FightState();
        public RoleAppearance appearance = new RoleAppearance();
        public List<BuffDrug> buffdrugs = new List<BuffDrug>();
        public PetOverview petAlter = new PetOverview();
        public int combatType;
        public int snowmanId;
        public int shieldVal;

        public override void decode(istream Is)
        {
            this.overview = Is.pop(this.overview) as RoleOverview;
            this.model = Is.pop(this.model) as RoleModel;
            this.title = Is.pop(this.title) as RoleTitle;
            this.state = Is.pop(this.state) as FightState;
            this.appearance = Is.pop(this.appearance) as RoleAppearance;
            // Matches pushList_ in encode, which writes a count and then one bean per entry, or
            // the empty marker when the list is null or empty.
            this.buffdrugs = Is.popList_<BuffDrug>(delegate (istream ist)
            {
                return ist.pop(new BuffDrug()) as BuffDrug;
            });
            this.petAlter = Is.pop(this.petAlter) as PetOverview;
            this.combatType = Is.popNumber();
            this.snowmanId = Is.popNumber();
            this.shieldVal = Is.popNumber();
        }

        public override void encode(ostream Os)
        {
            Os.push(this.overview);
            Os.push(this.model);
            Os.push(this.title);
            Os.push(this.state);
            Os.push(this.appearance);
            Os.pushList_<BuffDrug>(this.buffdrugs, delegate (BuffDrug buffdrug)
            {
                Os.push(buffdrug);
            });
            Os.push(this.petAlter);
            // The three trailing numbers follow the pet overview in this exact order on both
            // sides.
            Os.pushNumber(this.combatType);
            Os.pushNumber(this.snowmanId);
            Os.pushNumber(this.shieldVal);
        }
    }
}
