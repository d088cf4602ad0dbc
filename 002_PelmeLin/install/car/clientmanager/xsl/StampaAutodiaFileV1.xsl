<?xml version="1.0" encoding="utf-8"?>
<!-- Scheda prova autodiagnosi: the print data set (one element per row, tables one after the other) as HTML:
     workshop heading, logo, then every table with its columns. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:xs="http://www.w3.org/2001/XMLSchema">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/*">
    <html>
      <head><title>Scheda prova autodiagnosi</title></head>
      <body>
        <xsl:if test="Lingua/RTL = 'RTL'"><xsl:attribute name="dir">rtl</xsl:attribute></xsl:if>
        <xsl:if test="Brandy/Logo != ''"><img src="{Brandy/Logo}" alt="" /></xsl:if>
        <h3><xsl:value-of select="Officina/RagioneSociale" /></h3>
        <p><xsl:value-of select="Officina/Indirizzo" />&#160;<xsl:value-of select="Officina/Civico" /> - <xsl:value-of select="Officina/CAP" />&#160;<xsl:value-of select="Officina/Citta" /> (<xsl:value-of select="Officina/Provincia" />) <xsl:value-of select="Officina/Telefono" />&#160;<xsl:value-of select="Officina/EMail" /></p>
        <h2>Scheda prova autodiagnosi</h2>
        <xsl:for-each select="*[not(self::xs:schema) and not(self::Officina or self::Brandy or self::Lingua or self::Traduzioni)][name() != name(preceding-sibling::*[1])]">
          <xsl:variable name="tabella" select="name()" />
          <h4><xsl:value-of select="$tabella" /></h4>
          <table border="1" cellspacing="0" cellpadding="3">
            <tr><xsl:for-each select="*"><th><xsl:value-of select="name()" /></th></xsl:for-each></tr>
            <xsl:for-each select=". | following-sibling::*[name() = $tabella]">
              <tr><xsl:for-each select="*"><td><xsl:value-of select="." /></td></xsl:for-each></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
