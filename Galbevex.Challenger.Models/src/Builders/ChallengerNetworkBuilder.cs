/*
 * Collects PanelContext objects into the panel list of the SystemModel inside one ChallengerDb,
 * and returns that database from Build. A panel is either passed in ready-made or built by a
 * PanelBuilder that the caller's delegate configures. The list is handed to SystemModel at
 * construction, so panels added after Build still appear in the returned object.
 */
using System;
using System.Collections.Generic;

namespace Galbevex.Challenger.Models.Builders
{
    public class ChallengerNetworkBuilder
    {
        private readonly ChallengerDb _challengerDb = new ChallengerDb();

        //============= SYSTEM ===================
        private readonly IList<PanelContext> _panels = new List<PanelContext>();

        public ChallengerNetworkBuilder()
        {
            _challengerDb.SystemModel = new SystemModel {Panels = _panels};
        }

        public ChallengerNetworkBuilder AddPanel(PanelContext panelContext)
        {
            _panels.Add(panelContext);
            return this;
        }

        public ChallengerNetworkBuilder AddPanel(Action<PanelBuilder> configurePanel)
        {
            PanelBuilder panelBuilder = new PanelBuilder();
            // The delegate runs before Build, so everything it configures is in the panel that
            // gets added.
            configurePanel.Invoke(panelBuilder);
            _panels.Add(panelBuilder.Build());
            return this;
        }

        public ChallengerNetworkBuilder AddUser()
        {
            return this;
        }

        public ChallengerNetworkBuilder AddUsers()
        {
            return this;
        }

        public ChallengerNetworkBuilder AddCard()
        {
            return this;
        }

        public ChallengerNetworkBuilder AddCards()
        {
            return this;
        }

        public ChallengerDb Build()
        {
            return _challengerDb;
        }
    }
}
