<!-- Stand-in for the maker's registration page, orders.example/pedido.aspx, served by
     stubs/serve.py. The licence window fills these fields and clicks the image button;
     the form sends them back here, where the server's log shows them. -->
<html>
<head><title>Pedido</title></head>
<body>
<form method="get" action="pedido.aspx">
Nome: <input type="text" id="ctl00_MainContent_TextBox_nome" name="nome"><br>
E-mail: <input type="text" id="ctl00_MainContent_TextBox_email" name="email"><br>
WhatsApp: <input type="text" id="ctl00_MainContent_TextBox_telefone_fixo" name="telefone_fixo"><br>
Licença: <input type="text" id="ctl00_MainContent_TextBox_licenca" name="licenca"><br>
<input type="image" id="ctl00_MainContent_ImageButton_salvar" alt="Salvar">
</form>
</body>
</html>
